/*
 * Plays the game's music and sound effects in response to static request flags that other code
 * sets. Start resets the flags and reads or seeds the "Sound" and "music" preferences. Each frame,
 * Update consumes pending flags and plays the matching clip. When SoundChange is cleared, Update
 * calls checkedOnceOnDisable to pick background music by scene name. parent_audio carries looping
 * music, child_audio carries the level complete and failed stingers, and the component's own audio
 * source plays one-shot effects, which play only when the "Sound" preference exists and equals 1.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public AudioClip home_bg;
	public AudioClip ingame_bg;
	public AudioClip ingame_bg_2;
	public AudioClip story_sound;
	public AudioClip ButtonClick;
	public AudioClip Button_popup;
	public AudioClip levelComplete;
	public AudioClip levelFailed;
	public AudioClip loading_fill_comp;
	public AudioClip level_pmp_star1;
	public AudioClip level_pmp_star2;
	public AudioClip level_pmp_star3;
	public AudioClip close_prompt;
	public AudioClip open_prompt;
	public AudioClip amount_transfer;
	public AudioClip upgrade_item;
	public AudioClip microwave_sound;
	public AudioClip hand_full_sound;
	public AudioClip female_waiting;
	public AudioClip male_waiting;
	public AudioClip reception;
	public AudioClip order;
	public AudioClip error;
	public AudioClip item_pick;
	public AudioClip energy_deduct;
	public AudioClip energy_puchased;
	
	//sound music changed
	public static int Sound = 1;
	public static int music = 1;

	/// <summary>
	/// Request flags: callers set one to true and Update clears it after handling. If the "Sound"
	/// key is absent, the one-shot flags are not cleared and stay pending.
	/// </summary>
	public static bool is_energy_purchased;
	public static bool is_energy_deduct;
	public static bool is_reception;
	public static bool is_order;
	public static bool is_error;
	public static bool is_item_pick;
	public static bool isButtonClick;
	public static bool isButton_popup;
	public static bool islevelComplete;
	public static bool islevelFailed;
	public static bool isloading_fill_comp;
	public static bool islevel_pmp_star1;
	public static bool islevel_pmp_star2;
	public static bool islevel_pmp_star3;
	public static bool isclose_prompt;
	public static bool isopen_prompt;
	public static bool isamount_transfer;
	public static bool isupgrade_item;
	public static bool ismicrowave_sound;
	public static bool ishand_full;
	public static bool isfemale_waiting;
	public static bool ismale_waiting;
	/// <summary>
	/// False means a music refresh is requested; Start sets it true, so no refresh happens until
	/// some caller clears it.
	/// </summary>
	public static bool SoundChange;
	public static bool SoundChange_levelcomp;
	public static bool SoundChange_fail;
	public AudioSource parent_audio;
	public AudioSource child_audio;
	/// <summary>
	/// When true, the music clip is dropped on the next frame.
	/// </summary>
	public static bool stop_sound;
	// Use this for initialization
	void Start () {

		// Statics outlive scene loads, so requests left over from a previous scene are discarded
		// here.
		stop_sound = false;

		SoundChange = true;

		SoundChange_levelcomp = false;

		SoundChange_fail = false;

		//sound music change
		if (! PlayerPrefs.HasKey ("Sound")) {

			// On first run, 1 is written, matching the static initializer, so sound and music
			// default to on.
			PlayerPrefs.SetInt ("Sound", 1);
				}
		else {
			Sound = PlayerPrefs.GetInt ("Sound");
		}
		if (! PlayerPrefs.HasKey ("music")) {
			PlayerPrefs.SetInt ("music", 1);
		} else {

			music = PlayerPrefs.GetInt ("music");	
				}
	}
	
	// Update is called once per frame
	void Update () {

		if (stop_sound == true) {
						// With the clip null, the next refresh sees it differ from the scene's
						// track and reassigns and restarts that track.
						parent_audio.clip=null;
							stop_sound = false;
				}


		// Resetting before the call makes each request run the refresh exactly once.
		if (SoundChange == false) {	
			SoundChange=true;		
			checkedOnceOnDisable();

		}
		if (SoundChange_levelcomp == true) {
				if(PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound")==1)
				{
			// Ducks the music under the stinger. Nothing here raises it again;
			// checkedOnceOnDisable sets a volume only when it restarts a track.
			parent_audio.volume = 0.2f;
			child_audio.clip = levelComplete;
			child_audio.volume = 1f;
			child_audio.Play ();
			child_audio.loop = false;		
		    }
			// Cleared even when sound is off, unlike the one-shot flags below, which need the key
			// to exist.
			SoundChange_levelcomp = false;
				}	

		if (SoundChange_fail == true) {
			if(PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound")==1)
			{
			parent_audio.volume = 0.2f;
			child_audio.clip = levelFailed;
			child_audio.volume = 1f;
			child_audio.Play ();	
			child_audio.loop = false;	
			} 
			SoundChange_fail = false;
				}	
				
		// Button click and popup are separate ifs, so both can play in one frame. The chain
		// starting with loading_fill_comp is else-if, so at most one of those plays per frame; if
		// three are pending, they play on three consecutive frames in chain order.
		if (isButtonClick == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {
								// audio is the legacy shortcut to this GameObject's AudioSource;
								// PlayOneShot overlaps clips without touching parent_audio or
								// child_audio.
								audio.PlayOneShot (ButtonClick, 1f);
						}
									isButtonClick = false;
				}
		}
		if (isButton_popup == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {
								audio.PlayOneShot (Button_popup, 1f);
						}
									isButton_popup = false;
				}
		}
		if (isloading_fill_comp == true) {
						if (PlayerPrefs.HasKey ("Sound")) {
				if (PlayerPrefs.GetInt ("Sound") == 1) {
					
					audio.PlayOneShot (loading_fill_comp, 1f);		
							
				}		
				isloading_fill_comp = false;
				}
		} else if (islevel_pmp_star1 == true) {
						if (PlayerPrefs.HasKey ("Sound")) {
								if (PlayerPrefs.GetInt ("Sound") == 1) {
					
										audio.PlayOneShot (level_pmp_star1, 1f);		
							
								}		
								islevel_pmp_star1 = false;
				}
		} else if (islevel_pmp_star2 == true) {
						if (PlayerPrefs.HasKey ("Sound")) {
								if (PlayerPrefs.GetInt ("Sound") == 1) {
					
										audio.PlayOneShot (level_pmp_star2, 1f);		
							
								}		
								islevel_pmp_star2 = false;
				}
		} else if (islevel_pmp_star3 == true) {
						if (PlayerPrefs.HasKey ("Sound")) {
								if (PlayerPrefs.GetInt ("Sound") == 1) {
					
										audio.PlayOneShot (level_pmp_star3, 1f);		
							
								}		
								islevel_pmp_star3 = false;
				}
		} else if (isclose_prompt == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {		
								audio.PlayOneShot (close_prompt, 1f);									
						}		
						isclose_prompt = false;
				}
		} else if (isopen_prompt == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (open_prompt, 1f);									
						}		
						isopen_prompt = false;
				}
		} else if (isamount_transfer == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (amount_transfer, 1f);									
						}		
						isamount_transfer = false;
				}
		} else if (isupgrade_item == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (upgrade_item, 1f);									
						}		
						isupgrade_item = false;
				}
		} else if (ismicrowave_sound == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (microwave_sound, 1f);									
						}		
						ismicrowave_sound = false;
				}
		} else if (ishand_full == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (hand_full_sound, 1f);									
						}		
						ishand_full = false;
				}
		} else if (isfemale_waiting == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						// The waiting flags are consumed without playing any clip.
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
						}		
						isfemale_waiting = false;
				}
		} else if (ismale_waiting == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
						}		
						ismale_waiting = false;
				}
		} else if (is_reception == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (reception, 1f);									
						}		
						is_reception = false;
				}
		} else if (is_order == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (order, 1f);									
						}		
						is_order = false;
				}
		} else if (is_error == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (error, 1f);									
						}		
						is_error = false;
				}
		} else if (is_item_pick == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (item_pick, 1f);									
						}		
						is_item_pick = false;
				}
		} else if (is_energy_deduct == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (energy_deduct, 1f);									
						}		
						is_energy_deduct = false;
				}
		} else if (is_energy_purchased == true) {
				if (PlayerPrefs.HasKey ("Sound")) {
						if (PlayerPrefs.GetInt ("Sound") == 1) {			
								audio.PlayOneShot (energy_puchased, 1f);									
						}		
						is_energy_purchased = false;
				}
		}

	}

	/// <summary>
	/// Chooses music from the loaded scene's name. If the "music" key is missing, only the "engine"
	/// branch acts: it clears both clips.
	/// </summary>
	void checkedOnceOnDisable()
	{
		
		if (Application.loadedLevelName == "engine") {

			if(PlayerPrefs.HasKey("music"))
			{
			
			// Here the clip is set to null before Play, so no track starts. Because null never
			// equals home_bg, this branch runs again on every refresh.
			if(PlayerPrefs.GetInt("music")==1 && parent_audio.clip != home_bg){
				child_audio.clip = null;
				parent_audio.volume=0.3f;
						parent_audio.clip=null;
						parent_audio.loop=true;
						parent_audio.Play();
			 }		
				
		  }else {

				child_audio.clip = null;
				parent_audio.clip=null;
	 			}
		
	    } else if (Application.loadedLevelName == "home") {
			
			if(PlayerPrefs.HasKey("music"))
			{
				if (PlayerPrefs.GetInt ("music") == 1) {

					// The comparison keeps an already-playing home track from restarting, so
					// repeated refresh requests leave it at its current position.
					if (parent_audio.clip != home_bg) {
						child_audio.clip = null;
						parent_audio.volume = 0.3f;
						parent_audio.clip = home_bg;
						parent_audio.loop = true;
						parent_audio.Play ();

					}
				
				
				} else {
					child_audio.clip = null;
					parent_audio.clip = null;
						}
			}
			             }  else if (Application.loadedLevelName == "story") {
			if(PlayerPrefs.HasKey("music"))
			{
				if (PlayerPrefs.GetInt ("music") == 1) {
					
					if (parent_audio.clip != story_sound) {
						// Story music plays at full volume rather than 0.3. child_audio is not
						// cleared in this branch.
						parent_audio.volume = 1;
						parent_audio.clip = story_sound;
						parent_audio.loop = true;
						parent_audio.Play ();
						
					}
					
					
				} else {
					child_audio.clip = null;
					parent_audio.clip = null;
				}
			}
		}
		
		else {
			// Every other scene name gets ingame_bg_2; ingame_bg is never assigned anywhere in
			// this class.
			if(PlayerPrefs.HasKey("music"))
			{
				if(PlayerPrefs.GetInt("music")==1){
					if(parent_audio.clip != ingame_bg_2)
					{
						parent_audio.volume=0.3f;
						parent_audio.clip=ingame_bg_2;
						parent_audio.loop=true;
						parent_audio.Play();
					}
					
					
				}else {
					child_audio.clip = null;
					parent_audio.clip=null;
				}
			}
			
		}
		
		
		
		
	}
	/// <summary>
	/// Both Unity messages are empty, so music changes only through the SoundChange request in
	/// Update.
	/// </summary>
	void OnDisable()
	{

	}
	void OnLevelWasLoaded()
	{
		

	} 	

		
}
