/*
 * Runs the main menu: Awake spawns the "MainEnv" prefab from Resources, and Start resets time,
 * initializes Unity Ads and shows only the button panel. Button handlers switch which of the three
 * panels is active, store the chosen mode in PlayerPrefs before loading level selection, or open
 * store pages. Escape and the quit button both go through ShowExitDialog, which shows an ad before
 * the exit dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainMenuScriptNew : MonoBehaviour {

	public GameObject MainMenuButtons;
	public GameObject RateUsDialog;
	public GameObject ExitDialog;

	void Awake()
	{
		Instantiate (Resources.Load ("MainEnv"));
	}

	// Use this for initialization
	void Start () {
		// Resets timeScale to 1 so the menu runs at normal speed even if an earlier scene left the
		// game paused.
		Time.timeScale = 1;
		
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		RateUsDialog.SetActive (false);
		ExitDialog.SetActive (false);

		MainMenuButtons.SetActive (true);
	}

	public void PlayButtonClicked(){
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
			Application.LoadLevel("ModeSelection");
	}
	public void FreeModeClicked(){
		// Later scenes read the chosen mode from the "SelectedMode" key: 1 free, 2 time trial, 3
		// arcade.
		PlayerPrefs.SetInt("SelectedMode", 1);
		Application.LoadLevel("LevelSelection");
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
	}
	public void TimeTrialModeClicked(){
		PlayerPrefs.SetInt("SelectedMode", 2);
		Application.LoadLevel("LevelSelection");
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
	}
	public void ArcadeModeClicked(){
		PlayerPrefs.SetInt("SelectedMode", 3);
		Application.LoadLevel("LevelSelection");
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
	}
		
	// Update is called once per frame
	void Update () {
	
		// Unity also reports the Android back key as Escape, so the back key opens the exit
		// dialog.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ShowExitDialog();
		}

	}

	public void ShowRateDialog(){
		RateUsDialog.SetActive (true);
		MainMenuButtons.SetActive (false);
	}

	public void LikeButtonClicked(){
		// Stores "AlreadyRated" as 1 before opening the store page.
		PlayerPrefs.SetInt("AlreadyRated",1);
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
		Application.OpenURL("market://details?id=com.example.stuntracer");


	}

	public void LaterButtonClicked(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
	}

	public void ShowExitDialog(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();


		// Uses a Unity ad when one is loaded, otherwise the interstitial of the
		// GoogleMobileAdsDemoScript in the scene.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		} else {			
			FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}

		MainMenuButtons.SetActive (false);
		ExitDialog.SetActive (true);

	}

	public void YesButtonClicked(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		// Application.Quit has no effect in the editor.
		Application.Quit ();
	}

	public void NoButtonClicked(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		MainMenuButtons.SetActive (true);
		ExitDialog.SetActive (false);
	}


	public void QuitButtonClicked(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		ShowExitDialog();

	}
	public void MoreAppsButtonClicked(){
		GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		Application.OpenURL("market://search?q=pub:Sample Publisher");
	}

}
