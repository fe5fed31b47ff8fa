/*
 * On touching a trigger tagged "Target", this shows the explosion object placed at the start pose,
 * freezes the body's physics, and asks GamePlayScript for the game-over screen two seconds later.
 */
using UnityEngine;

public class PlayerExplosion : MonoBehaviour {

	public GameObject CarExplotion;
	
	private bool isGameOver;
	
	// Use this for initialization
	void Start () {
		isGameOver = false;
		CarExplotion.transform.position = transform.position;
		CarExplotion.transform.rotation = transform.rotation;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {

		if(other.tag == "Target")
		{
			CarExplotion.SetActive(true);
			Explotion();
		}
	}

	void Explotion()
	{
		gameObject.GetComponent<Rigidbody>().isKinematic = true;
		isGameOver = true;
		// Invoke finds showgamefail by its name, so renaming that method breaks this call.
		Invoke("showgamefail",2f);
	}

	void showgamefail()
	{
		FindObjectOfType<GamePlayScript>().ShowGameOver();
	}
}
