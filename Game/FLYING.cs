using UnityEngine;

//attached to camera and checks for camera position
public class FLYING : MonoBehaviour{
public Transform currentpos;
public Transform mainscene;
public Transform secondposition;
public Transform thirdPos;
public Transform Homepos;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
void Update () {
		//smoothly lerp the camera position
		this.transform.localPosition = Vector3.Lerp (this.transform.localPosition, currentpos.position, 0.2f);
		// Lerping by 0.2 each frame moves 20% of the remaining distance per frame, so the speed
		// depends on frame rate. Local position is lerped toward a world-space target.
		this.transform.localRotation=Quaternion.Slerp(this.transform.localRotation,currentpos.rotation,0.2f);

	}
	public void move_1(){
		currentpos = mainscene;
	}
	public void move_2(){
		currentpos = secondposition;
	}
	public void move_3(){
		currentpos = thirdPos;
	}

}
