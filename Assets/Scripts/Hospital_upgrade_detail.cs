/*
 * Tracks the upgrade level of one hospital counter and drives its sprites and click behaviour,
 * persisting the level in PlayerPrefs under a key built from counter_name. Start loads and clamps
 * the saved level, shows the matching "upgradeN" child, localizes the "already upgraded" text,
 * finds the UI Root and picks the cost of the next level. A click either hands the counter's
 * details to Hospital_upgrade_ui or briefly flashes the already-upgraded message at the maximum
 * level. Other code changes current_upgrade and then calls set_updated_counter and show_effect,
 * since nothing here increments the level.
 */
using UnityEngine;
using System.Collections;

public class Hospital_upgrade_detail : MonoBehaviour 
{
	public string counter_name;
	public int max_upgrade;
	public int current_upgrade;
	/// <summary>
	/// Starts at 1 and is replaced in Start by the number parsed from the GameObject name.
	/// </summary>
	private int counter_no=1;
	GameObject ui_root;
	/// <summary>
	/// Chooses between the upgrade prompt and the finish-now prompt in OnMouseDown; nothing in this
	/// class sets it.
	/// </summary>
	public bool timer_on=false;
	public int min_remaining;

	int upgrade_amount;
	int gems_amount;
	/// <summary>
	/// Index i holds the cost of moving to level i+2, so going from level 1 to level 2 reads index
	/// 0.
	/// </summary>
	public int[] upgrade_amount_arr = new int[4];
	public int[] gems_arr = new int[4];

	public Sprite yellow_bar;
	public Sprite yellow_bar2;
	public Sprite yellow_bar3;
	public Sprite yellow_bar4;

	public Sprite green_bar;
	public Sprite green_bar2;
	public Sprite green_bar3;
	public Sprite green_bar4;
	
	void Start()
	{

		
		// A missing key starts the counter at level 1, and a stored value above max_upgrade is
		// capped and written back.
		if(!PlayerPrefs.HasKey("Hospital"+counter_name+"_upgrade"))    {
			PlayerPrefs.SetInt("Hospital"+counter_name+"_upgrade",1);
		}
		if(PlayerPrefs.GetInt("Hospital"+counter_name+"_upgrade")>max_upgrade) {
			PlayerPrefs.SetInt("Hospital"+counter_name+"_upgrade",max_upgrade);
		}
		current_upgrade=PlayerPrefs.GetInt("Hospital"+counter_name+"_upgrade");
			
		// Reads the name from character index 7 onward as the counter number; a seven-letter
		// prefix followed by "12" gives 12, and non-digits make int.Parse throw, stopping the rest
		// of Start.
		counter_no=int.Parse(name.Substring(7));
		update_img_set();
		lang_change();
		ui_root=GameObject.Find("UI Root");
		upgrade_amount_set();
	}

	public void upgrade_amount_set()
	{
		// Selects the next level's costs, e.g. current_upgrade 2 gives case 3 and index 1; when no
		// case matches, the previous amounts stay (zero at first).
		switch(current_upgrade+1) {
			case 2:
				upgrade_amount=upgrade_amount_arr[0];
				gems_amount=gems_arr[0];
			break;
			case 3:
				upgrade_amount=upgrade_amount_arr[1];
				gems_amount=gems_arr[1];
			break;
			case 4:
				upgrade_amount=upgrade_amount_arr[2];
				gems_amount=gems_arr[2];
				break;
			case 5:
				upgrade_amount=upgrade_amount_arr[3];
				gems_amount=gems_arr[3];
				break;
		}
		// Below the maximum, the bars turn green when the saved Total_money covers upgrade_amount
		// and yellow otherwise, though the gem cost plays no part; while the "timer_on" child is
		// active, upgrade_anim is left untouched.
		if(current_upgrade<max_upgrade) {
			if(!transform.Find("timer_on").gameObject.activeSelf) {
				if((upgrade_amount)<=PlayerPrefs.GetInt("Total_money")) {
					transform.Find("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite=green_bar;
					transform.Find("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite=green_bar2;
					transform.Find("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite=green_bar3;
					transform.Find("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite=green_bar4;
					
					transform.Find("upgrade_anim").gameObject.SetActive(true);
				}
				else {
					transform.Find("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite=yellow_bar;
					transform.Find("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite=yellow_bar2;
					transform.Find("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite=yellow_bar3;
					transform.Find("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite=yellow_bar4;
					
					transform.Find("upgrade_anim").gameObject.SetActive(true);
				}
			}
			
		}
		else {

			transform.Find("upgrade_anim").gameObject.SetActive(false);
			transform.Find("tick").gameObject.SetActive(true);
		}
	}
	public void update_img_set() {
		// Requires children "upgrade1" to "upgrade<max_upgrade>" to exist, since unlike
		// set_updated_counter these lookups are not null-checked.
		for(int i=1;i<=max_upgrade;i++)    {
			transform.Find("upgrade"+i).gameObject.SetActive(false);
		}
		transform.Find("upgrade"+current_upgrade).gameObject.SetActive(true);
	}


	void OnMouseDown()
	{
		if(current_upgrade<max_upgrade) {
			if(!timer_on) {
				
				// The prompt gets a category: counter_name itself when it contains "Food", "Room"
				// for names containing "room", otherwise "Other"; Contains is case-sensitive.
				if(counter_name.Contains("Food")) {
					ui_root.GetComponent<Hospital_upgrade_ui>().set_details_in_prompt(upgrade_amount,counter_no,max_upgrade,current_upgrade,gems_amount,counter_name);
				}
				else if(counter_name.Contains("room")) {
					ui_root.GetComponent<Hospital_upgrade_ui>().set_details_in_prompt(upgrade_amount,counter_no,max_upgrade,current_upgrade,gems_amount,"Room");
				}
				else {
					ui_root.GetComponent<Hospital_upgrade_ui>().set_details_in_prompt(upgrade_amount,counter_no,max_upgrade,current_upgrade,gems_amount,"Other");
				}
			}
				
			else {
				// While a timer runs, clicking offers to finish the current upgrade instead of
				// starting one.
				ui_root.GetComponent<Hospital_upgrade_ui>().finish_now_fn(current_upgrade,counter_no);
			}
			// Hides the tablet hint of the hospital upgrade tutorial once the counter is clicked
			// in level 6.
			if(home_script.mode3_level_no==6 && PlayerPrefsX.GetBool("isHospitalUpgradeTutorial"))
				GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet").gameObject.SetActive(false);
		}
		else {
			transform.Find("already_anim/anim1").gameObject.SetActive(true);
			transform.Find("already_anim/anim2").gameObject.SetActive(true);
			StartCoroutine("false_already_anim");
		}
	}

	IEnumerator false_already_anim() {
		yield return new WaitForSeconds(3);
		transform.Find("already_anim/anim1").gameObject.SetActive(false);
		transform.Find("already_anim/anim2").gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Saves whatever level the caller has already put in current_upgrade, then shows only that
	/// level's child and the tick at the maximum; it does not recompute the next cost.
	/// </summary>
	public void set_updated_counter()    {

		PlayerPrefs.SetInt("Hospital"+counter_name+"_upgrade",current_upgrade);

		for(int i=1;i<=max_upgrade;i++)
			if(transform.Find("upgrade"+i)!=null)
				transform.Find("upgrade"+i).gameObject.SetActive(false);

		if(transform.Find("upgrade"+current_upgrade)!=null)
			transform.Find("upgrade"+current_upgrade).gameObject.SetActive(true);

		if(current_upgrade>=max_upgrade)
			transform.Find("tick").gameObject.SetActive(true);
	}

	public void show_effect()
	{
		// Raises a static flag on SoundHandler, then shows the particle child for half a second if
		// it exists.
		SoundHandler.isupgrade_item=true;
		if(transform.Find("upgrade_effect_particle")!=null)
		StartCoroutine("upgrade_effect_particle_anim");
	}
	
	IEnumerator upgrade_effect_particle_anim()
	{
		transform.Find("upgrade_effect_particle").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		transform.Find("upgrade_effect_particle").gameObject.SetActive(false);
	}

	void lang_change()
	{
		// An unset or unlisted language leaves the TextMesh text as it was.
		switch(PlayerPrefs.GetString("language_select")) {
			case "english":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Already Upgraded";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Already Upgraded";
				break;
			case "france":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Déjà mis à jour";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Déjà mis à jour";
				break;
			case "russian":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Уже обновлено";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Уже обновлено";
				break;
			case "korean":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="이미 업그레이드 됨";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="이미 업그레이드 됨";
				break;
			case "japenese":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="すでにアップグレード済み";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="すでにアップグレード済み";
				break;
			case "spanish":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Ya actualizado";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Ya actualizado";
				break;
			case "german":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Bereits aktualisiert";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Bereits aktualisiert";
				break;
			
			case "portuguese":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Já atualizado";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Já atualizado";
				break;
			case "italian":
				transform.Find("already_anim/anim1").GetComponent<TextMesh>().text="Già aggiornato";
				transform.Find("already_anim/anim2").GetComponent<TextMesh>().text="Già aggiornato";
				break;
		
		}

	}

}
