/*
 * Drives the level-failed dialog. On start it shows the coins earned in the level and adds them to
 * the stored cash. Home shows a Unity ad if one is ready, otherwise the GoogleMobileAdsDemoScript
 * interstitial, then returns to the main menu.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GameFailScript : MonoBehaviour {

	public Text RewardText;
	int temp;
	// Use this for initialization
	void Start () {
	RewardText.text = PlayerPrefs.GetInt("LevelCoins").ToString();       
		temp=PlayerPrefs.GetInt ("UserCash");
		temp = temp + PlayerPrefs.GetInt ("LevelCoins");
		PlayerPrefs.SetInt ("UserCash", temp);
	}
	
	public void RestartButtonClicked ()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void HomeButtonClicked ()
	{
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		} else {
			GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
			gm.ShowInterstitial ();
		}
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}
	
	public void setRewadText(string rText){
		RewardText.text = rText;
	}
}
