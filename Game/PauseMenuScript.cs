using UnityEngine;

/// <summary>
/// On the pause dialog. isGamePaused is set while the dialog is open, which stops the countdown
/// and the traffic waves.
/// </summary>
public class PauseMenuScript : MonoBehaviour {

	public static bool isGamePaused;

	void Update () {
		isGamePaused = true;
	}

	public void ResumeButtonClicked ()
	{
		isGamePaused = false;
		gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}
