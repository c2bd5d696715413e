/*
 * Shows the death screen. Once the static PlayerDead flag is set, it hides GMObject. Two seconds
 * later it shows a background and two texture buttons: one reloads the current scene and the other
 * loads Menu. A static keeps its value across scene loads, so both buttons clear PlayerDead to
 * stop the next scene from starting in the dead state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	[NonSerialized] public static bool PlayerDead;

	public bool ShowRestartButtons;

	public Texture RestartTexture;

	public Texture QiteTexure;

	public GameObject GMObject;

	public GameObject BackGroundRest;

	
	public virtual void Start()
	{
		BackGroundRest.SetActive(false);
	}
	
	public virtual void Update()
	{
		if ( PlayerDead )
		{
			GMObject.SetActive(false);
			StartCoroutine(WaitAndShowGUI());
		}
	}
	
	public virtual IEnumerator WaitAndShowGUI()
	{
		yield return new WaitForSeconds(2);
		BackGroundRest.SetActive(true);
		ShowRestartButtons = true;
	}
	
	public virtual void OnGUI()
	{
		if ( ShowRestartButtons )
		{
			// The button rectangles are fractions of the screen's width and height, so the buttons
			// scale with the resolution.
			if ( GUI.Button(new Rect(Screen.width * 0.26717559f, Screen.height * 0.30952382f, Screen.width * 0.45801526f, Screen.height * 0.15873016f), RestartTexture) )
			{
				Application.LoadLevel(Application.loadedLevel);
				PlayerDead = false;
				ShowRestartButtons = false;
				BackGroundRest.SetActive(false);
			}
			if ( GUI.Button(new Rect(Screen.width * 0.26717559f, Screen.height * 0.50793654f, Screen.width * 0.45801526f, Screen.height * 0.15873016f), QiteTexure) )
			{
				Application.LoadLevel("Menu");
				PlayerDead = false;
				ShowRestartButtons = false;
			}
		}
	}
}
