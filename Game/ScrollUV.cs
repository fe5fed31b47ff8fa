/*
 * Slides the renderer's main texture continuously by setting its offset from elapsed game time
 * each frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ScrollUV : MonoBehaviour
{
	public float scrollSpeed_X;
	public float scrollSpeed_Y;

	public ScrollUV()
	{
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}
	
	public virtual void Update()
	{
		// An offset of 1 is one full texture repeat; at 0.5 per second that takes 2 seconds.
		float offset_X = Time.time * this.scrollSpeed_X;
		float offset_Y = Time.time * this.scrollSpeed_Y;
		this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset_X,offset_Y);
	}
	
	public virtual void Main()
	{
	}
}
