/*
 * Holds the bus when a PlayerBus-tagged collider enters: its rigidbody is made kinematic, a
 * cutscene camera and animator on LandSilidView run for seven seconds, then this BoxCollider and
 * the cutscene are switched off and the bus is released.
 */
using UnityEngine;
using System.Collections;

public class WaitForTraffic : MonoBehaviour {

	
	public GameObject LandSilidView;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag == "PlayerBus") {
			other.GetComponent<Rigidbody>().isKinematic=true;
			StartCoroutine(LandSilidingClearness());
		}
	}
	
	IEnumerator LandSilidingClearness(){
		print ("Corution");
		LandSilidView.GetComponent<Camera>().enabled=true;
		LandSilidView.GetComponent<Animator>().enabled=true;
		
		yield return new WaitForSeconds(7f);
		GetComponent<BoxCollider>().enabled=false;
		LandSilidView.GetComponent<Camera>().enabled=false;
		LandSilidView.GetComponent<Animator>().enabled=false;
		
		
		GameObject.FindGameObjectWithTag("PlayerBus").GetComponent<Rigidbody>().isKinematic=false;
		
	}
}
