/*
 * Handles the level-complete dialog's buttons. Each one resets the time scale, which the gameplay
 * scene sets to 0, before loading a scene.
 */
using UnityEngine;

public class GameCompleteScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void NextButtonClicked ()
	{
		Time.timeScale = 1;
		int temp = PlayerPrefs.GetInt ("CurrentLevel", 1);
		temp++;
		PlayerPrefs.SetInt ("CurrentLevel", temp);
		// After level 10, finishing environment 1 unlocks environment 2 and environment 2 unlocks
		// 3, through the keys the selection screen reads.
		if (temp <= 10) {
			Application.LoadLevel ("Level1");
		} else { // 10 levels completed
			if(PlayerPrefs.GetInt("SelectedEnv") == 1 ){
				PlayerPrefs.SetInt("Env2Status1", 1);
				Application.LoadLevel ("MainMenu");	
			}else if(PlayerPrefs.GetInt("SelectedEnv")==2){
				PlayerPrefs.SetInt("Env3Status1", 1);
				Application.LoadLevel ("MainMenu");
			}
			else{
				Application.LoadLevel("MainMenu");
			}
			
		}
	}
	
	public void HomeButtonClicked ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}
	
	public void RestartButtonClicked ()
	{
		
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
}
