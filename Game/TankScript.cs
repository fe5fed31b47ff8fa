/*
 * Drives the player vehicle along +X with a speed that climbs over time and steers it along Z
 * within limits from ControllerScript's flags. Repeat triggers ask EnvironmentHandler to recycle a
 * road patch, small traffic hits award coins, and a heavy traffic hit ends the run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TankScript : MonoBehaviour
{
	public float positiveZVal;  
	public float NegativeZvalVal;  

	public float speed;
	public float steerSpeed;
	private float totalSpeed;
	
	public Transform missile;
	
	public GameObject MissileSpawnPoint;
	
	public GameObject explosion;
	
	private RaycastHit hitRay;
	private RaycastHit hitRay1;
	private RaycastHit hitRay2;
	
	public Text CoinText;
	public int CoinValue;

	private int coins,counter;
	public int timerange;
	private float seconds;
	private bool isGameOver;
	// Use this for initialization
	void  Start (){
		isGameOver = false;
		// Overrides any inspector value, so the vehicle starts stationary and gains speed only
		// through the frame counter.
		speed = 0f;
	}
	
	// Update is called once per frame
	void  Update (){

		seconds = Time.deltaTime;
		// Counts frames, not seconds. With timerange 30, the check first passes when counter
		// reaches 30 on frame 31, then every 30 frames, raising speed by one each time; a
		// timerange of zero or less raises it every frame.
		if (counter >= timerange) {
			speed = speed + 1;
			counter = 0;
			// On a speed-up frame the position also advances here, so that frame moves twice.
			transform.position += Vector3.right * Time.deltaTime * speed;
		}
		counter++;

		transform.position += Vector3.right * Time.deltaTime * speed;
		if (ControllerScript.isLeft) {
			// Left raises Z and right lowers it, each clamped to [NegativeZvalVal, positiveZVal];
			// with both flags set the two steps roughly cancel.
			transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Clamp (transform.position.z + Time.deltaTime * steerSpeed,NegativeZvalVal,positiveZVal));
		}
		if (ControllerScript.isRight) {
			transform.position = new Vector3(transform.position.x,transform.position.y,Mathf.Clamp(transform.position.z - Time.deltaTime*steerSpeed,NegativeZvalVal,positiveZVal));
		}

		
	}
	public void MissileButtonClicked(){
		Instantiate (missile, MissileSpawnPoint.transform.position, missile.transform.rotation);
	}
	
	void  OnTriggerEnter (Collider other){
		if (other.GetComponent<Collider> ().tag.Equals ("Repeat")) {
			if (other.gameObject.name.Equals ("Patch1Repeat")) {
			FindObjectOfType<EnvironmentHandler> ().repeatPatch ("Patch1");
			} else if (other.gameObject.name.Equals ("Patch2Repeat")) {
				FindObjectOfType<EnvironmentHandler> ().repeatPatch ("Patch2");
			}
		}
		
	}
	
	
	
	void OnCollisionEnter(Collision other){
		if (other.collider.tag.Equals ("SmallTraffic")) {
			other.transform.FindChild("BombPosition").transform.GetComponent<ActivateBomb>().Explode();
			// If CoinText is not a number, coins becomes 0. Example: text "40" with CoinValue 10
			// shows "50" and saves LevelCoins as 50.
			int.TryParse (CoinText.text, out coins);
			coins = coins + CoinValue;
			print("coin = " + other.gameObject.name);
			CoinText.text = coins.ToString();
			PlayerPrefs.SetInt("LevelCoins", coins);
			other.gameObject.GetComponent<TrafficMovement>().enabled = false;
			other.rigidbody.AddForce(Vector3.up*1000);
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			print("Coming");
			StartCoroutine(DestroyCar(other.gameObject));
		}
		// Only applies when this object is tagged Player.
		if (other.collider.tag.Equals ("HeavyTraffic") && gameObject.tag.Equals("Player")) {
			gameObject.transform.FindChild("BombPosition").transform.GetComponent<ActivateBomb>().Explode();
			this.enabled = false;
			FindObjectOfType<TrafficGenerator>().enabled = false;
			other.rigidbody.AddForce(Vector3.up*500);
			gameObject.transform.position += Vector3.right;
			Explotion();



		} 
	}
	IEnumerator DestroyCar(GameObject obj){
		print("In Coroutine");
		yield return new WaitForSeconds(2f);
		Destroy(obj);
	}
	
	void Explotion(){
		isGameOver = true;
		// showgamefail is invoked by name, so renaming that method breaks the game-over call.
		Invoke ("showgamefail", 1f);
	}

	void showgamefail(){
		FindObjectOfType<GamePlayScript> ().ShowGameOver ();
	}


}
