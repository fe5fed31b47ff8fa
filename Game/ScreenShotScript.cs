using UnityEngine;
using Chronos;

public class ScreenShotScript : MonoBehaviour {
	private int imageName;
	public int resolutionX = 2;
	// Use this for initialization
	void Start () {
		
		
		// The counter persists across sessions, so new screenshots do not overwrite earlier files.
		imageName = PlayerPrefs.GetInt("ImageName");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.F)) {	
			imageName=imageName+1;
			PlayerPrefs.SetInt("ImageName",imageName);
			
			print("meknvlkefnvldknv");
			// resolutionX is a size multiplier; 2 captures at twice the screen resolution.
			Application.CaptureScreenshot("Image"+imageName+".png",resolutionX);
			
		}
	}
	
	
	void OnMouseDown(){
	}
}
