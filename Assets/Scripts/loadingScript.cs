/*
 * A persistent loading screen that plays a sound, hides the Android splash view, fills a progress
 * value and then loads the scene named in gamelogic_engine.scene_load_name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadingScript : MonoBehaviour {

	void Start () {
		loadingScript.loading_bar_anim = false;
		DontDestroyOnLoad (gameObject);
		StartCoroutine ("startLaodingAnim");
	}

	/// <summary>
	/// Other scripts set this static flag to true to rerun the loading sequence; Update clears it
	/// after restarting.
	/// </summary>
	public static bool loading_bar_anim = false;
	public GameObject LoadingPanel;
	public float FillAmount;

	void Update()
	{
		if (loading_bar_anim)
		{
			LoadingPanel.SetActive (true);
			FillAmount = 0;
			StartCoroutine ("startLaodingAnim");
			loading_bar_anim = false;
		}
	}

	IEnumerator startLaodingAnim()
	{
		if(PlayerPrefs.HasKey("music") && PlayerPrefs.GetInt("music") == 1)
		{
			LoadingPanel.GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds (0.06f);
		// Calls the static ctx object's hideSplashView on the Java side through the Android
		// bridge.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo  = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				jo.Call("hideSplashView");
			}
		} 
		yield return new WaitForSeconds (0.3f);
		StartCoroutine ("fill_bar");
		StopCoroutine ("startLaodingAnim");
	}

	/// <summary>
	/// Each run waits 0.01 seconds, adds 0.01 and starts a new copy of itself, so reaching 2 takes
	/// about 200 steps, at least two seconds.
	/// </summary>
	IEnumerator fill_bar()
	{
		yield return new WaitForSeconds (0.01f);
		if (FillAmount < 2) {
			FillAmount = FillAmount + 0.01f;
			StartCoroutine ("fill_bar");
		} else if (FillAmount >= 2)
		{
			SoundHandler.isloading_fill_comp = true;

			if(gamelogic_engine.scene_load_name == "mode2_upgrade")
			{
				Application.LoadLevel("mode2_upgrade");
			}else if(gamelogic_engine.scene_load_name == "supermarket2")
			{
				Application.LoadLevel("supermarket2");
			}else
			{
				Application.LoadLevel(gamelogic_engine.scene_load_name);
			}
			// The name is cleared after loading so a later run needs a new target.
			gamelogic_engine.scene_load_name = string.Empty;
			SoundHandler.SoundChange = false;
			StopCoroutine ("fill_bar");
		}
	}
}
