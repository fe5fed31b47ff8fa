/*
 * Runs one level. Awake clears the level's coin count and caches a Chartboost interstitial, and
 * Start hides the controls and disables traffic. The objective dialog's OK starts the countdown,
 * the controls and the traffic. ShowGameComplete and ShowGameOver end the level through timed
 * Invokes: a wait image after 2 seconds, an interstitial 2 seconds later, the result dialog after
 * 0.4 seconds, and 1.5 seconds after that time() sets the time scale to 0. Invoke runs on scaled
 * time, so the chain stalls if the time scale reaches 0 before it finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;
//attacheded to an imagevGameplay

public class GamePlayScript : MonoBehaviour
{
	
	[SerializeField]
	public
	GameObject
		timebar;
	/// <summary>
	/// Level length in seconds. Start shows it raw; once the countdown runs it is shown as minutes
	/// and seconds.
	/// </summary>
	public float
		totalTime;
	private float
		currentTime;
	/// <summary>
	/// Static so other scripts can read it. The countdown only runs while it is true and
	/// PauseMenuScript.isGamePaused is false.
	/// </summary>
	public static bool
		isGameStarted;
	private bool
		isGameComplete;
	
	public GameObject
		GameCompleteDialog;
	public GameObject
		GameFailDialog;
	public GameObject
		objectiveDialogue;
	public GameObject
		pauseDialogue;
	
	public GameObject[]
		GameButtons;
	
	public Text
		objecttiveText;
	public Text
		reward;
	public Text
		timetext;

	public GameObject waitImg;
	//for Text of level name on loading level image
	public Text LevelText;
	//audio
	int MusicControl;
	GameObject Sound;
	AudioSource
		audio;

	public GameObject
		HeadLight;

	void Awake ()
	{
		PlayerPrefs.DeleteKey ("LevelCoins");
		Chartboost.cacheInterstitial (CBLocation.GameScreen);
	}
	
	void Start ()
	{
		HideGameButtons ();
		GameConstant.counter = 0;
		isGameStarted = false;
		isGameComplete = false;
		GameCompleteDialog.SetActive (false);
		GameFailDialog.SetActive (false);
		pauseDialogue.SetActive (false);
		
		// Traffic is disabled until the game starts; ObjectiveOkButtonClicked enables it.
		FindObjectOfType<TrafficGenerator>().enabled=false;
		
		timetext.text = totalTime + string.Empty;
		currentTime = totalTime;
		
	}
	
	void Update ()
	{
		if (isGameStarted) {
			// The countdown stops once currentTime is at or below 0; the last step can take it
			// slightly below 0.
			if (currentTime > 0 && !PauseMenuScript.isGamePaused) {
				currentTime -= Time.deltaTime;
				timetext.text = ToMinuteSeconds (currentTime);
				
			}
		}
		
	}
	
	/// <summary>
	/// The objective dialog's OK button starts the level.
	/// </summary>
	public void ObjectiveOkButtonClicked ()
	{
		objectiveDialogue.SetActive (false);
		isGameStarted = true;
		ShowGameButtons ();
		FindObjectOfType<TrafficGenerator>().enabled=true;
	}
	
	/// <summary>
	/// Truncates to whole seconds. Example: 125.7 gives 2 minutes and 5 seconds, shown as "2 : 05";
	/// -0.01 truncates to 0 and shows "0 : 00".
	/// </summary>
	string ToMinuteSeconds (float time)
	{
		int t_Minute = (int)(time) / 60;
		int t_Seconds = (int)(time) % 60;
		if (t_Seconds < 10) {
			return t_Minute + " : 0" + t_Seconds;
		} else {
			return t_Minute + " : " + t_Seconds;
		}
	}
	
	public void ShowGameComplete ()
	{
		GameObject.Find ("CompleteImage").GetComponent<Image> ().enabled = true;
		GameObject.Find ("LevelCompleteSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gp").GetComponent<AudioSource> ().Stop ();
		
		// The highest unlocked level advances only when the level just finished is that level.
		// With totalLevels 3, finishing level 3 stores 4, while replaying level 2 changes nothing.
		int temp = PlayerPrefs.GetInt ("totalLevels", 1);
		int level = PlayerPrefs.GetInt ("CurrentLevel", 1);
		if (level == temp) {
			temp++;
			PlayerPrefs.SetInt ("totalLevels", temp);
		}
		
		isGameComplete = true;
		HideGameButtons ();
		// The reward is chosen by scene name. A scene not listed adds no cash and leaves the
		// reward text unchanged.
		if (Application.loadedLevelName == "Level1") {
			AddCash (1000);
		} else if (Application.loadedLevelName == "Level2") {
			AddCash (1500);
		} else if (Application.loadedLevelName == "Level3") {
			AddCash (2000);
		} else if (Application.loadedLevelName == "Level4") {
			AddCash (2000);
		} else if (Application.loadedLevelName == "Level5") {
			AddCash (2000);
		} else if (Application.loadedLevelName == "Level6") {
			AddCash (2000);
		} else if (Application.loadedLevelName == "Level7") {
			AddCash (2000);
		} else if (Application.loadedLevelName == "Level8") {
			AddCash (2500);
		} else if (Application.loadedLevelName == "Level9") {
			AddCash (3000);
		} else if (Application.loadedLevelName == "Level10") {
			AddCash (3000);
		}
		Invoke ("Wait_Img_FunComp", 2f);

	
	}
	void Wait_Img_FunComp(){
		waitImg.SetActive (true);
		Invoke ("ShowAdGameComplete", 2f);
	}
	void ShowAdGameComplete ()
	{
		int usedAdCount = PlayerPrefs.GetInt ("AdCallVC", 0);
		
		// Alternates ad networks using a saved counter: even counts show the AdMob interstitial,
		// odd counts show Chartboost. The fail path keeps its own counter and starts with
		// Chartboost.
		if (usedAdCount % 2 == 0) {
			print ("Call to Admob Ad");
			GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
			gm.ShowInterstitial ();
			
		} else {
			print ("Call to chartboost ad");
			Chartboost.showInterstitial (CBLocation.GameScreen);
		}
		usedAdCount++;
		PlayerPrefs.SetInt ("AdCallVC", usedAdCount);
		GameObject.Find ("CompleteImage").GetComponent<Image> ().enabled = false;
		Invoke ("GameComplete_Dialouge", 0.4f);
	}
	void GameComplete_Dialouge(){
		waitImg.SetActive (false);
		GameCompleteDialog.SetActive (true);
		Invoke ("time", 1.5f);
	}
	
	private void AddCash (int cashWin)
	{
		int temp = PlayerPrefs.GetInt ("UserCash");
		reward.text = cashWin + string.Empty;
		temp += cashWin;
		PlayerPrefs.SetInt ("UserCash", temp);
	}
	
	public void HideGameButtons ()
	{
		foreach (GameObject temp in GameButtons) {
			temp.SetActive (false);
		}
	}
	
	public void ShowGameButtons ()
	{
		foreach (GameObject temp in GameButtons) {
			temp.SetActive (true);
		}
	}
	
	public void ShowGameOver ()
	{
		GameObject.Find ("FailImage").GetComponent<Image> ().enabled = true;
		GameObject.Find ("LevelCompleteSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gp").GetComponent<AudioSource> ().Stop ();
		
		isGameComplete = true;
		
		HideGameButtons ();
		FinalPositionScript.complt = false;
		
		
		Invoke ("Wait_Img_Fun", 2f);
		
	}
	void Wait_Img_Fun(){
		waitImg.SetActive (true);
		Invoke ("ShowAdGameOver", 2f);
	}
	
	void ShowAdGameOver ()
	{
		
		int usedAdCount = PlayerPrefs.GetInt ("AdCallCV", 0);
		
		if (usedAdCount % 2 == 0) {
			print ("Call to chartboost ad");
			Chartboost.showInterstitial (CBLocation.GameScreen);
		} else {
			print ("Call to Admob Ad");
			GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
			gm.ShowInterstitial ();
		}
		usedAdCount++;
		PlayerPrefs.SetInt ("AdCallCV", usedAdCount);
		GameObject.Find ("FailImage").GetComponent<Image> ().enabled = false;
		Invoke ("GameOVER_Dialouge", 0.4f);
	}
	void GameOVER_Dialouge(){
		waitImg.SetActive (false);
		GameFailDialog.SetActive (true);
		Invoke ("time", 1.5f);
	}
	
	public void pauseButtonClicked ()
	{
		// Stops the tank, shows an ad, then opens the pause dialog and freezes time.
		FindObjectOfType<TankScript>().speed=0;
		
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			GoogleMobileAdsDemoScript gm = FindObjectOfType<GoogleMobileAdsDemoScript> ();
			gm.ShowInterstitial ();
		}
		pauseDialogue.SetActive (true);
		Time.timeScale = 0;
	}
	public void TurnHeadLightOn(){
		if (HeadLight.activeInHierarchy) {
			HeadLight.SetActive (false);
		} else {
			HeadLight.SetActive (true);
		}
	}
	public void time()
	{
		Time.timeScale = 0;
	}
	
	public void SetCarPositions (int SelectedLevel)
	{
	}
}
