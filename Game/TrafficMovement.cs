using UnityEngine;

public class TrafficMovement : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along +x at a fixed speed, the same axis the player drives on.
		this.transform.position += Vector3.right*Time.deltaTime*speed;
	}
}
