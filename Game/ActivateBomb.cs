using UnityEngine;

/// <summary>
/// On a vehicle's BombPosition child; Explode shows that vehicle's explosion.
/// </summary>
public class ActivateBomb : MonoBehaviour {

	public GameObject Explosion;

	public void Explode ()
	{
		Explosion.SetActive (true);
	}
}
