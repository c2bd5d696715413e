/*
 * A splash screen that shows one RandomeTexture image, picked once from indices 0 to 4 in Start.
 * It loads the Menu scene about three seconds after its first Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FirstScreen : MonoBehaviour
{
	public GUITexture FirstGUI;

	public Texture[] RandomeTexture;

	public int NumperOfPhoto;

	
	public virtual void Start()
	{
		NumperOfPhoto = UnityEngine.Random.Range(0, 5);
	}
	
	public virtual void Update()
	{
		StartCoroutine(WaitAndLoad());
		FirstGUI.texture = RandomeTexture[NumperOfPhoto];
	}
	
	public virtual IEnumerator WaitAndLoad()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Menu");
	}
}
