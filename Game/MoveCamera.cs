/*
 * Works like FlyCam but with six viewpoints. The buttons cycle the static away index through 1 to
 * 6 with wrap-around. Each frame Update eases the camera's x and z toward an offset from the
 * matching marker with Mathf.SmoothStep, fixes its height and turns it toward that marker.
 */
using UnityEngine;
using UnityEngine.UI;
//attached to mainSceneCamera rotates in different set of posisitions between LevelSelection and various scenes
public class MoveCamera : MonoBehaviour {
	public Transform	startMarker;
	public Transform endMarker1,endMarker2,endMarker3,endMarker4,endMarker5;
	/// <summary>
	/// Fraction passed to SmoothStep each frame, clamped to 0 to 1. At 0 the camera stays still; at
	/// 1 it jumps straight to the target.
	/// </summary>
	public float speed;
	
	private float startTime;
	
	private float journeyLength;
	
	
	private Transform target;
	
	/// <summary>
	/// Static, shared by all instances and reset to 1 in Start. Values outside 1 to 6 match no
	/// branch, so the camera stays where it is.
	/// </summary>
	public static int away;
	private bool ismove;

	// Use this for initialization
	void Start () {
		away = 1;
		ismove = true;
	}

	public void RightBtnmoveclick(){
		if (away != 6) {
						away++;
				} else {
			away =1 ;
				}

	}

	public void LeftBtnmoveclick(){
		if (away != 1) {
						away--;
				} else {

						away = 6;
				}
	}
	// Update is called once per frame
	void Update () {
		if (away==1 && away != 6) {
			// Height is 4 at the start viewpoint and 3 at the other five. The current index is
			// printed to the console every frame.
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, startMarker.position.x+3.5f, speed), 4, Mathf.SmoothStep (this.transform.position.z, startMarker.position.z + 9, speed));
			transform.LookAt (startMarker);
			print(away);
		} else if(away==2 && away != 6){
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, endMarker1.position.x + 10, speed), 3, Mathf.SmoothStep (this.transform.position.z, endMarker1.position.z + 5, speed));
			transform.LookAt (endMarker1.transform);
			print(away);
		}
		else if(away==3 && away != 6){
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, endMarker2.position.x + 10, speed), 3, Mathf.SmoothStep (this.transform.position.z, endMarker2.position.z - 12, speed));
			transform.LookAt (endMarker2.transform);
			print(away);
		}
		else if(away==4 && away != 6){
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, endMarker3.position.x - 8.5f, speed), 3, Mathf.SmoothStep (this.transform.position.z, endMarker3.position.z - 3, speed));
			transform.LookAt (endMarker3.transform);
			print(away);
		}
		else if(away==5 && away != 6){
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, endMarker4.position.x-7, speed), 3, Mathf.SmoothStep (this.transform.position.z, endMarker4.position.z - 7, speed));
			transform.LookAt (endMarker4.transform);
			print(away);
		}else if(away==6){
			transform.position = new Vector3 (Mathf.SmoothStep (this.transform.position.x, endMarker5.position.x-10, speed), 3, Mathf.SmoothStep (this.transform.position.z, endMarker5.position.z + 4, speed));
			transform.LookAt (endMarker5.transform);
			print(away);
		}
	}
}
