/*
 * Stops the bus at a landslide: on PlayerBus entry its rigidbody is frozen and a fade image
 * flashes for 0.2 seconds, then a cutscene camera plays alongside a fuel gauge that Update
 * refills. The gauge hides after five seconds, and two seconds later the camera turns off and the
 * bus is released.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WaitForLandSliding : MonoBehaviour
{
	public GameObject LandSilidView;
	public GameObject FadeImage,FuelImage,FuelImageBackGround;
	private bool Fuelenabled;

	void Awake()
	{
	}

	/// <summary>
	/// UI objects are looked up by tag and name here, and these lookups return only active objects,
	/// so they must be active when Start runs.
	/// </summary>
	void Start () {
		FadeImage = GameObject.FindGameObjectWithTag ("Fade");
		FuelImage = GameObject.FindGameObjectWithTag ("Fuel");
		FuelImageBackGround = GameObject.Find ("FuelBackGround");
		Fuelenabled = true;
	}
	
	void Update(){
		if (!Fuelenabled) {
			// Fill rises by 0.01 per frame until it reaches 1, so an empty gauge takes about 100
			// frames to fill.
			if(FuelImage.GetComponent<Image>().fillAmount < 1.0f)
			{
				print(FuelImage.GetComponent<Image>().fillAmount);
				FuelImage.GetComponent<Image>().fillAmount += 0.01f;
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "PlayerBus") {
			other.GetComponent<Rigidbody>().isKinematic=true;
			FadeImage.GetComponent<Image>().enabled=true;
			Fuelenabled = false;
			StartCoroutine(LandSilidingClearness());
		}
	}
	
	IEnumerator LandSilidingClearness(){
		print ("Corution");
		yield return new WaitForSeconds(0.2f);

		FadeImage.GetComponent<Image> ().enabled = false;
		LandSilidView.GetComponent<Camera>().enabled=true;
		LandSilidView.GetComponent<Animator>().enabled=true;

		FuelImageBackGround.GetComponent<Image>().enabled = true;
		FuelImage.GetComponent<Image>().enabled = true;
		
		yield return new WaitForSeconds(5f);

		FuelImageBackGround.GetComponent<Image> ().enabled = false;
		FuelImage.GetComponent<Image> ().enabled = false;

		yield return new WaitForSeconds(2f);
		LandSilidView.GetComponent<Camera>().enabled=false;
		
		
		GameObject.FindGameObjectWithTag("PlayerBus").GetComponent<Rigidbody>().isKinematic=false;
		
	}
}
