/*
 * Moves the object one unit per second from the keyboard: A and D along +Z and −Z, W and S along
 * +X and −X.
 */
using UnityEngine;

public class cubeMovementScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The else-if chain applies only one key per frame, checked in the order A, D, W, S.
		if (Input.GetKey (KeyCode.A)) {
			transform.position += Vector3.forward*Time.deltaTime*1;
						}
			else if(Input.GetKey (KeyCode.D))
			{
				transform.position += -Vector3.forward*Time.deltaTime*1;
			}
			else if(Input.GetKey (KeyCode.W))
			{
				transform.position += Vector3.right*Time.deltaTime*1;
			}
			else if(Input.GetKey (KeyCode.S))
			{
				transform.position += Vector3.left*Time.deltaTime*1;
			}
	
	}
}
