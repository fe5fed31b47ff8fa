/*
 * Flies the camera freely: mouse motion adds to yaw and pitch angles that rebuild the rotation
 * each frame, then keyboard axes move it along the new facing.
 */
using System;
using UnityEngine;

[Serializable]
public partial class cameraMove : MonoBehaviour
{
    public float rSpeed;
    public float mSpeed;
    private float X;
    private float Y;

    public cameraMove()
    {
        this.rSpeed = 3f;
        this.mSpeed = 20f;
    }

    public virtual void Update()
    {
        this.X += Input.GetAxis("Mouse X") * this.rSpeed;
        this.Y += Input.GetAxis("Mouse Y") * this.rSpeed;
        // Yaw is applied about world up, then pitch about the resulting local axis, so no roll
        // builds up.
        this.transform.localRotation = Quaternion.AngleAxis(this.X, Vector3.up);
        this.transform.localRotation = this.transform.localRotation * Quaternion.AngleAxis(this.Y, Vector3.left);
        // At full axis input this moves mSpeed units per second, whatever the frame rate.
        this.transform.position = this.transform.position + this.transform.forward * this.mSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
        this.transform.position = this.transform.position + this.transform.right * this.mSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
    }

    public virtual void Main() {
    }
}
