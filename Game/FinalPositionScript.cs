/*
 * Trigger that reports a result to GamePlayScript. A "Player"-tagged collider produces game
 * complete, and a "Pop Tire"-tagged one produces game over. Each outcome can fire at most once.
 */
using UnityEngine;

public class FinalPositionScript : MonoBehaviour {

	public GameObject[] bike;
	bool iscomp;
	bool isfail;
	public static bool complt;
	GameObject Completeimg;
	GameObject Failimg;

	// Use this for initialization
	void Start () {
		Completeimg = GameObject.Find("CompleteImage");
		Failimg = GameObject.Find("FailImage");
		complt = false;
		iscomp = true;
		isfail = true;
	}

	/// <summary>
	/// Destroys every object in the bike array.
	/// </summary>
	public void STOPBIKES()
	{
		foreach (GameObject currentPlayer in bike) {
			Destroy (currentPlayer);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Completing clears both flags, so no failure can follow. A failure clears only isfail, so
		// a Player can still complete afterwards.
		if (iscomp && col.gameObject.tag == "Player") 
		{
			FindObjectOfType <GamePlayScript>().ShowGameComplete();
			Invoke("destroyplayer",1.5f);
		
			iscomp=false;
			isfail=false;
		}
		else if(isfail && col.gameObject.tag == "Pop Tire")
		{
			FindObjectOfType <GamePlayScript>().ShowGameOver();
			Invoke("destroyplayer",1.5f);
			isfail=false;
		}
	}
	void destroyplayer()
	{
		
	}
	void GameComplete(){
		FindObjectOfType <GamePlayScript>().ShowGameComplete();
	}
	
	void GameFail(){
		FindObjectOfType <GamePlayScript>().ShowGameOver();
	}
}
