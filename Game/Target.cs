/*
 * Tracks an enemy's health; TakeDamage subtracts the amount and, at zero or below, shows the
 * explosion and destroys the object half a second later.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	// This script attaches enemy target.

	public GameObject Explosion;
	public float health = 50f;
	
	// Use this for initialization
	void Start () {
		
		Explosion.transform.position = transform.position;
		Explosion.transform.rotation = transform.rotation;
		
	}
	
	public void TakeDamage (float amount)
	{
		health -= amount;
		if (health <= 0f)
		{
			Explosion.SetActive(true);
			Invoke("Die",0.5f);
		}
	}
	void Die()
	{
		Destroy(gameObject);
	}
}
