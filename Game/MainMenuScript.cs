/*
 * Main menu: loads the MenuIndus prefab from Resources, initializes Unity Ads and counts menu
 * visits in ShowRateDialog. It offers the rate dialog on every third visit, for example visits 3
 * and 6, until AlreadyRated is set.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenuScript : MonoBehaviour
{
	private GameObject  rateDialogue;
	private GameObject  exitDialogue;
	void Awake(){
		Instantiate(Resources.Load("MenuIndus", typeof (GameObject)));

	}
	void Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);

		int temp = PlayerPrefs.GetInt ("ShowRateDialog", 0);
		int temp2 = PlayerPrefs.GetInt ("AlreadyRated");
		temp++;
		PlayerPrefs.SetInt ("ShowRateDialog", temp);

		// GameObject.Find only returns active objects, so both dialogs must be active in the scene
		// when it loads; they are hidden right after being found.
		rateDialogue = GameObject.Find ("RateUsDialogue");
		rateDialogue.SetActive (false);
		exitDialogue = GameObject.Find ("ExitDialogue");
		exitDialogue.SetActive (false);
	
	
		if (temp2 == 0 && temp % 3 == 0) {
			ShowRateDialogue ();
		}
		
	}
	//Automatically detects back button click.
	
	void Update ()
	{
		// Escape is the Android back key, so back opens the exit dialog. That dialog first shows a
		// Unity ad if one is ready, otherwise an AdMob interstitial.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			showExitDialogue ();
		}
		
	}
	
	public void PlayButtonClicked ()
	{
		
		Application.LoadLevel ("BusSelection");
		
	}
	
	public void RateButtonClicked ()
	{
		// Marks the player as rated before opening the dialog, which stops the every-third-visit
		// prompt.
		PlayerPrefs.SetInt ("AlreadyRated", 1);
		ShowRateDialogue ();
		
	}
	
	public void MoreButtonClicked ()
	{
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	public void showExitDialogue ()
	{

		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
			gm.ShowInterstitial ();
		}
		exitDialogue.SetActive (true);
		
	}
	
	void HideExitDialogue ()
	{
		exitDialogue.SetActive (false);
	}
	
	void ShowRateDialogue ()
	{
		rateDialogue.SetActive (true);
	}
	
	void HideRateDialogue ()
	{
		rateDialogue.SetActive (false);
	}
	
	public void likeItClicked ()
	{
		rateDialogue.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tankracing");
	}
	
	public void LaterButtonClicked ()
	{
		rateDialogue.SetActive (false);
		
	}
	
	public void yesButtonCliekd ()
	{
		Application.Quit ();
	}
	
	public void noButtonClicked ()
	{
		exitDialogue.SetActive (false);
	}
}
