/*
 * Shows ten level buttons, unlocked up to the stored totalLevels, and starts the chosen level. A
 * button click stores the level as CurrentLevel and shows its preview. Play waits 0.5 seconds,
 * schedules the scene load for 0.4 seconds later, shows an interstitial, then loads TrafficRacer.
 */
using UnityEngine;
using UnityEngine.UI;
//attached to background image in levelSelection and checks to see which level was selected
public class LevelSelectionScript : MonoBehaviour
{
	
	public GameObject[] locks;
	private int currentLevel;
	public GameObject PleaseWait;
	public GameObject Playbutton;
	public GameObject[] lvlimg;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		
		int temp = PlayerPrefs.GetInt ("totalLevels", 1);
		for (int i=0; i<10; i++) {
			locks [i].SetActive (true);
			
		}
		// Example: totalLevels 3 unlocks buttons 0 to 2. The cap of 10 keeps a larger count inside
		// the locks array, which must hold at least ten entries.
		for (int i=0; i<temp && i<10; i++) {
			locks [i].SetActive (false);
		}
	}
	
	public void LevelButtonClicked (int level)
	{
		// The argument is the zero-based button index, stored one-based. If that value falls
		// outside 1 to 10 the menu scene loads. Play appears only if the level does not exceed
		// totalLevels.
		PlayerPrefs.SetInt ("CurrentLevel", level + 1);
		
		currentLevel = level + 1;
		print ("currentLevel1" + currentLevel);
		int temp = PlayerPrefs.GetInt ("totalLevels", 1);
		int tempid = PlayerPrefs.GetInt ("CurrentLevel");
		if (tempid <= temp) {
			Playbutton.SetActive (true);
		} else {
			Playbutton.SetActive (false);
		}
		
		for (int i=0; i<10; i++) {
			lvlimg [i].SetActive (false);
		}
		switch (tempid) {
		case 1:
			lvlimg [0].SetActive (true);
			break;
		case 2:
			lvlimg [1].SetActive (true);
			break;
		case 3:
			lvlimg [2].SetActive (true);
			break;
		case 4:
			lvlimg [3].SetActive (true);
			break;
		case 5:
			lvlimg [4].SetActive (true);
			break;
		case 6:
			lvlimg [5].SetActive (true);
			break;
		case 7:
			lvlimg [6].SetActive (true);
			break;
		case 8:
			lvlimg [7].SetActive (true);
			break;
		case 9:
			lvlimg [8].SetActive (true);
			break;
		case 10:
			lvlimg [9].SetActive (true);
			break;
		default:
			Application.LoadLevel ("MainMenu");
			break;
		}
		
	}
	
	void showad()
	{
		Invoke ("LoadLevel", 0.4f);

		GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
		gm.ShowInterstitial ();
	}

	public void BackButtonClicked ()
	{
	Application.LoadLevel ("EnvSelectNew");
		
	}
	void LoadLevel(){
		PleaseWait.SetActive (false);
		GameObject.Find ("Loading").GetComponent<Image> ().enabled = true;
		print ("currentLevel" + currentLevel);
		Application.LoadLevel ("TrafficRacer");
	}
 		public void playbtnclick(){
		PleaseWait.SetActive (true);
		Invoke ("showad", 0.5f);
	}
}
