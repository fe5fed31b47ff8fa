/*
 * Runs the environment selection screen. It steps through three entries held in currentBus (1 to
 * 3), shows the matching bus model and info panel, and unlocks entries with cash stored in
 * PlayerPrefs. The lock state of entry n is stored under "Env" + n + "Status1", where 1 means
 * unlocked and entry 1 is always open; BusStatus reads it after every move. Buying goes from
 * BuyButtonClicked to the buy or not-enough-cash dialog, then to the Yes, No or OK handler, which
 * restores the arrows.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class EnvSelectionScript : MonoBehaviour {

	public Text cashText;

	public GameObject BuyButton;
	public GameObject Locked;
	/// <summary>
	/// Prices for entries 2 and up: entry n uses index n - 2, so entry 2 costs busPrices[0] and
	/// entry 3 costs busPrices[1].
	/// </summary>
	public int[] busPrices;
	public Text BusPriceText;
	public GameObject BuyDialog;
	public GameObject NotEnoughCashDialog;

	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject VideoButton;

	public GameObject Bus5, Bus6, Bus7, Bus8;
	public GameObject busInfo5, busInfo6, busInfo7, busInfo8;

	/// <summary>
	/// Selected entry, from 1 to 3. Entry 1 shows Bus5 and busInfo5, 2 shows Bus6 and 3 shows Bus7.
	/// </summary>
	int currentBus;
	public GameObject unlockAll;

	void Awake ()
	{
		
		Debug.logger.logEnabled = false;
	}

	void Start ()
	{

		currentBus = 1;
		GameConstant.soomlaInit = true;
		// Restores normal time, since the gameplay scene sets the time scale to 0 once its end
		// dialogs open.
		Time.timeScale = 1;
		HideAllBuses ();
		HideAllInfo ();
		busInfo5.SetActive (true);
		Bus5.SetActive (true);
		cashText.text = " " + PlayerPrefs.GetInt ("UserCash");

	}

	public void unlockAllButtonClicked ()
	{
		
	}

	public void UnLockEveryThing ()
	{
		BusStatus (currentBus);
		unlockAll.SetActive (false);

	}

	void HideAllInfo ()
	{
		busInfo5.SetActive (false);
		busInfo6.SetActive (false);
		busInfo7.SetActive (false);
		busInfo8.SetActive (false);
	}

	void Update ()
	{
		// Hiding the left arrow on entry 1 and the right arrow on entry 3 keeps stepping from the
		// UI within 1 to 3.
		if (currentBus == 1) {
			leftButton.SetActive (false);
		} else {
			leftButton.SetActive (true);
		}

		if (currentBus == 3) {
			rightButton.SetActive (false);
		} else {
			rightButton.SetActive (true);
		}

		if (Advertisement.IsReady ()) {
			VideoButton.SetActive (true);
		} else {
			VideoButton.SetActive (false);
		}


	}

	public void ModeSelectionBackButtonClicked ()
	{
	}

	public void FreeModeButtonClicked ()
	{
		GameObject.Find ("Loading").GetComponent<Image> ().enabled = true;
		PlayerPrefs.SetInt ("SelectedBus", currentBus);

		Application.LoadLevel ("FreeMode");
	
	}

	public void CheckPointsModeButtonClicked ()
	{
		Application.LoadLevel ("LevelSelection");
	}

	public void BackButtonClicked ()
	{
		Application.LoadLevel ("BusSelection");

	}

	public void LeftButtonClicked ()
	{


		if (currentBus == 1) {
			return;
		} else if (currentBus == 2) {
			HideAllBuses ();
			Bus5.SetActive (true);

			HideAllInfo ();
			busInfo5.SetActive (true);

			
		} else if (currentBus == 3) {
			HideAllBuses ();
			Bus6.SetActive (true);
			HideAllInfo ();
			busInfo6.SetActive (true);
		
		}

		if (currentBus == 1) {
			currentBus = 3;
		} else {
			currentBus--;
		}


		BusStatus (currentBus);




	}

	void HideAllBuses ()
	{
		Bus5.SetActive (false);
		Bus6.SetActive (false);
		Bus7.SetActive (false);
		Bus8.SetActive (false);
	}

	public void RightButtonClicked ()
	{

		if (currentBus == 1) {
			HideAllBuses ();
			Bus6.SetActive (true);

			HideAllInfo ();
			busInfo6.SetActive (true);


		} else if (currentBus == 2) {
			HideAllBuses ();
			Bus7.SetActive (true);

			HideAllInfo ();
			busInfo7.SetActive (true);
		} 

		if (currentBus == 3) {
			currentBus = 1;
		} else {
			currentBus++;
		}
		BusStatus (currentBus);	



	}

	void BusStatus (int busNumber)
	{
	
		// Example: entry 3 with stored status 0 shows the lock, the buy button and busPrices[1]
		// followed by "XP". A stored status other than 0 or 1 leaves all three unchanged.
		if (busNumber != 1) {
			int temp = PlayerPrefs.GetInt ("Env" + busNumber + "Status1");

			if (temp == 0) {
				Locked.SetActive (true);
				BuyButton.SetActive (true);
				BusPriceText.text = busPrices [busNumber - 2] + "XP";
			} else if (temp == 1) {
				Locked.SetActive (false);
				BuyButton.SetActive (false);
				BusPriceText.text = string.Empty;
			}
		} else if (busNumber == 1) {
			Locked.SetActive (false);
			BuyButton.SetActive (false);
			BusPriceText.text = string.Empty;
		}



	}

	public void BuyButtonClicked ()
	{
		int temp = PlayerPrefs.GetInt ("UserCash");
		// Indexes busPrices by currentBus - 2, so it is only reached for entries 2 and 3. Example:
		// with 3000 cash and a 2500 price the buy dialog opens, and with 2000 cash the
		// not-enough-cash dialog opens.
		if (temp >= busPrices [currentBus - 2]) {
			BuyDialog.SetActive (true);
			HideLockedButtons ();
		} else {
			NotEnoughCashDialog.SetActive (true);
			HideLockedButtons ();
		}

	}

	void HideLockedButtons ()
	{
		BuyButton.SetActive (false);
		Locked.SetActive (false);
		leftButton.SetActive (false);
		rightButton.SetActive (false);
	}

	void ShowLockedButtons ()
	{

		BuyButton.SetActive (true);
		Locked.SetActive (true);
		leftButton.SetActive (true);
		rightButton.SetActive (true);
	}

	public void OkButtonNotEnoughCash ()
	{
		NotEnoughCashDialog.SetActive (false);
		ShowLockedButtons ();
	}

	public void NoButtonClickedBuyDialog ()
	{

		BuyDialog.SetActive (false);
		ShowLockedButtons ();
	}

	public void YesButtonClickedBuyDialog ()
	{
		BuyDialog.SetActive (false);

		leftButton.SetActive (true);
		rightButton.SetActive (true);

		// Stores the unlock, then deducts the price. Example: 3000 cash minus a 2500 price leaves
		// 500, which is saved and shown.
		PlayerPrefs.SetInt ("Env" + currentBus + "Status1", 1);
		int temp = PlayerPrefs.GetInt ("UserCash");
		temp -= busPrices [currentBus-2];
		PlayerPrefs.SetInt ("UserCash", temp);
		cashText.text = temp + string.Empty;
		BusPriceText.text = string.Empty;
	}



	public void nextButtonClicked ()
	{

	}

	public void SelectButtonClicked ()
	{
		int temp = PlayerPrefs.GetInt ("Env" + currentBus + "Status1");

		// Entry 1 passes without a stored status. A locked entry goes to the purchase flow
		// instead.
		if (temp == 1 || currentBus == 1) {
			PlayerPrefs.SetInt ("SelectedEnv", currentBus);
			// The bus route's VehicalManager shows the bus chosen here.
			PlayerPrefs.SetInt ("SelectedBus", currentBus);

			if (PlayerPrefs.GetInt ("SelectedEnv") == 1) {
				Application.LoadLevel ("demo");
			} else if (PlayerPrefs.GetInt ("SelectedEnv") == 2) {
				Application.LoadLevel ("demoForest");
			} else if (PlayerPrefs.GetInt ("SelectedEnv") == 3) {
				Application.LoadLevel ("demoSnow");
			}

		GameObject.Find ("Loading").GetComponent<Image> ().enabled = true;

		} else {
			BuyButtonClicked ();
		}


	}

	public void VideoButtonClicked ()
	{
		if (Advertisement.IsReady ()) {
			int temp = PlayerPrefs.GetInt ("UserCash");
			// Adds 500 to the stored cash as soon as the button is clicked, before
			// Advertisement.Show is called.
			temp += 500;
			PlayerPrefs.SetInt ("UserCash", temp);
			cashText.text = temp + string.Empty;

			Advertisement.Show ();

		}
	}
}
