/*
 * Moves a camera between four viewpoints for side selection. The right and left buttons cycle the
 * static away index through 1 to 4 with wrap-around. Each frame Update eases the camera's x and z
 * toward an offset from the matching marker, sets its height to a fixed value and turns it to look
 * at that marker.
 */
using UnityEngine;
using UnityEngine.UI;
//for side selection camera rotation 
public class FlyCam : MonoBehaviour
{
	public Transform startMarker;
	public Transform endMarker1, endMarker2, endMarker3;
	/// <summary>
	/// Used as the SmoothStep fraction each frame. A value of 0.1 moves the camera about 2.8
	/// percent of the remaining gap per frame, since SmoothStep maps 0.1 to 0.028.
	/// </summary>
	public float speed ;
	
	private float startTime;
	
	private float journeyLength;
	public float changeYvalue1,changeYvalue2;
	
	private Transform target;
	
	/// <summary>
	/// Static, so the chosen viewpoint is shared by every instance and readable from other classes;
	/// Start resets it to 1.
	/// </summary>
	public static int away;
	private bool ismove;
	
	// Use this for initialization
	void Start()
	{
		away = 1;
		ismove = true;
	}
	
	public void RightBtnmoveclick(){
		if (away != 4) {
			away++;
		} else {
			away =1 ;
		}
		
	}
	
	public void LeftBtnmoveclick(){
		if (away != 1) {
			away--;
		} else {
			
			away = 4;
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (away == 1&&away != 4) {
			// Each viewpoint has its own offsets; here it is 4 along x and 3 along z from the
			// start marker. LookAt then sets the final facing, replacing the angles assigned just
			// before.
			transform.position = new Vector3 (Mathf.SmoothStep (transform.position.x, startMarker.position.x + 4, speed), changeYvalue1, Mathf.SmoothStep (transform.position.z , startMarker.position.z + 3, speed));
			transform.eulerAngles = new Vector3 (Mathf.SmoothStep (transform.localRotation.x, startMarker.localRotation.x, speed), changeYvalue1, Mathf.SmoothStep (transform.localRotation.z, startMarker.localRotation.z, speed));
			transform.LookAt (startMarker.transform);
		} else if (away == 2&&away != 4) {
			transform.position = new Vector3 (Mathf.SmoothStep (transform.position.x, endMarker1.position.x - 3, speed), changeYvalue2, Mathf.SmoothStep (transform.position.z, endMarker1.position.z + 4.5f, speed));
			transform.eulerAngles = new Vector3 (Mathf.SmoothStep (transform.localRotation.x, endMarker1.localRotation.x, speed), changeYvalue1, Mathf.SmoothStep (transform.localRotation.z, endMarker1.localRotation.z, speed));
			transform.LookAt (endMarker1.transform);
		} else if (away == 3&&away != 4) {
			transform.position = new Vector3 (Mathf.SmoothStep (transform.position.x, endMarker2.position.x - 2, speed), changeYvalue1, Mathf.SmoothStep (transform.position.z, endMarker2.position.z + 4.5f, speed));
			transform.eulerAngles = new Vector3 (Mathf.SmoothStep (transform.localRotation.x, endMarker2.localRotation.x, speed), changeYvalue1, Mathf.SmoothStep (transform.localRotation.z, endMarker2.localRotation.z, speed));
			transform.LookAt (endMarker2.transform);
		} else
			if (away == 4) {
			transform.position = new Vector3 (Mathf.SmoothStep (transform.position.x, endMarker3.position.x + 2, speed), changeYvalue2, Mathf.SmoothStep (transform.position.z, endMarker3.position.z - 5f, speed));
			transform.eulerAngles = new Vector3 (Mathf.SmoothStep (transform.localRotation.x, endMarker3.localRotation.x, speed), changeYvalue1, Mathf.SmoothStep (transform.localRotation.z, endMarker3.localRotation.z, speed));
			transform.LookAt (endMarker3.transform);
				}
	}
}
