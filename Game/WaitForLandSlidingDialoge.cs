/*
 * Shows or hides its own GameObject as a dialog; the OK button releases the PlayerBus rigidbody
 * from its kinematic hold, then hides the dialog.
 */
using UnityEngine;

public class WaitForLandSlidingDialoge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void ShowObjectiveDialog()
	{
		gameObject.SetActive(true);
	}

	public void HideObjectiveDialog()
	{
		gameObject.SetActive(false);
	}

	public void OkButtonClicked()
	{
		GameObject.FindGameObjectWithTag("PlayerBus").GetComponent<Rigidbody>().isKinematic=false;
		HideObjectiveDialog ();
	}
}
