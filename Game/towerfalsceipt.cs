using UnityEngine;

public class towerfalsceipt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collision hands the body to physics, and it stays non-kinematic afterwards.
	/// </summary>
	void OnCollisionEnter()
	{
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
	}
}
