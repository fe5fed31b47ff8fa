/*
 * When a busCollider-tagged collider enters, activates the explosion, adds 20 to the number in
 * CoinText, saves it as LevelCoins and destroys this object half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrafficCarExpolision : MonoBehaviour
{
	
	public GameObject Explosion;	
	
	
	public Text CoinText;
	
	private int coin,coins;
	
	void Start(){
		Explosion.transform.position = transform.position;
		Explosion.transform.rotation = transform.rotation;
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		print(other.tag);
		if (other.tag == "busCollider") {
			print("GetPlayer");
			Explosion.SetActive(true);
			int.TryParse (CoinText.text, out coins);
			coins = coins + 20;
			print ("coin" + coin);
			CoinText.text = coins.ToString ();
			PlayerPrefs.SetInt ("LevelCoins", coins);
			Invoke ("Die", 0.5f); 
		}
	}
	void Die()
	{
		Destroy(gameObject);
	}
	
	
}
