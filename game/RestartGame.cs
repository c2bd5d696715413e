/*
 * Draws two texture buttons while ShowRestartButtons is true: one reloads the current scene, the
 * other loads the Menu scene, and both clear PlayerDead and ShowRestartButtons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGame : MonoBehaviour {

	public Texture RestartTexture;
	public Texture QiteTexure;

	private void Update()
	{
	

	}

	private void OnGUI()
	{
		if(ShowRestartButtons)
		{
			// Positions and sizes are fractions of the screen, so both buttons keep their stacked
			// layout at any resolution.
			if(GUI.Button(new Rect(Screen.width*0.267175572519084f,Screen.height*0.30952380952381f,Screen.width*0.45801526717557f,Screen.height*0.15873015873016f), RestartTexture))
			{
				Application.LoadLevel(Application.loadedLevel);
				PlayerDead = false;
				ShowRestartButtons = false;
			}

			if(GUI.Button(new Rect(Screen.width*0.267175572519084f,Screen.height*0.507936507936508f,Screen.width*0.45801526717557f,Screen.height*0.15873015873016f), QiteTexure))
			{
				Application.LoadLevel("Menu");
				PlayerDead = false;
				ShowRestartButtons = false;
			}
		
		}
	}



	public bool ShowRestartButtons;
	public bool PlayerDead;
}
