/*
 * Sets the main texture offset of the material from elapsed Time.time, with x increasing and y
 * decreasing at their own speeds. Because the offset comes from elapsed time, it does not drift
 * with the frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class ScrolingTextuer : MonoBehaviour
{
	public float scrollSpeed;

	public float scrollSpeed2;

	public ScrolingTextuer()
	{
		scrollSpeed = 0.9f;
		scrollSpeed2 = 0.9f;
	}
	
	public virtual void FixedUpdate()
	{
		var yOffset= Time.time * scrollSpeed;
		var xOffset= Time.time * scrollSpeed2;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2( xOffset , - yOffset );
	}
}
