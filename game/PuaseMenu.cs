/*
 * Shows an in-game pause button and, once paused, a Resume and Quit pair drawn with immediate-mode
 * GUI. Pausing freezes the game by setting Time.timeScale to 0 and pausing all audio, swaps the
 * player HUD for a pause backdrop, and counts the pause in ShowAdAfter.
 */
using UnityEngine;

public class PuaseMenu : MonoBehaviour
{
    public Texture Resume;
    public Texture Quit;
    public Texture PauseBut;
    public GameObject PlayerGUI;
    public GameObject PuaseBackGround;
    public GUIStyle style;

    public bool Puase;

    /// <summary>
    /// Counts pauses; Update shows an interstitial ad when the count reaches 2 and resets it, so an
    /// ad follows every second pause. Update still runs at time scale 0, so this happens while
    /// paused.
    /// </summary>
    public int ShowAdAfter;
    void Update()
    {
        if (ShowAdAfter == 2)
        {
            AdmobShow._showInterstit();
            ShowAdAfter = 0;
        }
    }

    void OnGUI()
    {
        GUI.skin.button = style;

        if(Puase == false)
        {
            if(GUI.Button(new Rect(Screen.width * 0.8396946f, Screen.height * 0.0f, Screen.width * 0.15267175f, Screen.height * 0.15873015f), PauseBut))
            {
                Puase = true;
                AudioListener.pause = true;
                Time.timeScale = 0.0f;
                PlayerGUI.SetActive(false);
                PuaseBackGround.SetActive(true);

                ShowAdAfter++;
            }
        }

        if(Puase == true)
        {
            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.30952382f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), Resume))
            {
                Puase = false;
                AudioListener.pause = false;
                Time.timeScale = 1.0f;
                PlayerGUI.SetActive(true);
                PuaseBackGround.SetActive(false);
            }

            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.5079365f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), Quit))
            {
                // Time scale and audio pause are global, so both are restored before the Menu
                // scene loads.
                AudioListener.pause = false;
                Time.timeScale = 1.0f;
                Application.LoadLevel("Menu");
                Puase = false;
            }
        }
    }
} //Clas
