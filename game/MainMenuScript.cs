/*
 * Drives the main menu with immediate-mode GUI buttons, switching between a main page, a character
 * shop, an options page and an exit confirmation through the static firstMenu flag plus the
 * ShopMenu, OptionMenu and ExitGameButton flags. Update reloads saved values from PlayerPrefs
 * every frame: the viewed character, gold, best score and input mode. It then moves the character
 * preview and picks the option textures from them. OnGUI draws the buttons for whichever pages are
 * active and writes the player's choices back to PlayerPrefs, so the following Update picks them
 * up. Purchases, the selected character and the input mode are kept in PlayerPrefs keys, not in
 * fields.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
    public Texture PlayTexture;
    public Texture ShopTexture;
    public Texture OptionTexture;
    public Texture ExitTexture;

    public Texture BackTexture;
    public Texture BackOptionTexture;
    public Texture SelectTexture;
    public Texture YouTexture;

    public Texture RotationMobileTexture;
    public Texture TouchMobileTexture;
    public Texture SelectRotationMobileTexture;
    public Texture SelectTouchMobileTexture;

    public Texture BuyBatmanTexture;
    public Texture BuySpiderTexture;
    public Texture BuyIronManTexture;
    public Texture BuyJokerTexture;
    public Texture BuyHulkTexture;

    public Texture LeftArro;
    public Texture RightArro;

    /// <summary>
    /// Textures actually drawn on the two input-mode buttons; Update copies either the selected or
    /// the plain variant into each, so the saved mode appears highlighted.
    /// </summary>
    public Texture NorlamRotationMobileTexture;
    public Texture NorlamTouchMobileTexture;

    public GUIStyle style;

    /// <summary>
    /// Page flags read by OnGUI; each is set together with clearing firstMenu when leaving the main
    /// page and cleared by the matching back button.
    /// </summary>
    public bool ShopMenu;
    public bool OptionMenu;

    /// <summary>
    /// Copy of the PlayerInput key, refreshed every Update; the option buttons only ever write 1 or
    /// 0 to it.
    /// </summary>
    public int InputNumper;
    /// <summary>
    /// Gold balance copied from the MemoryPlay key each Update; purchase checks in OnGUI compare
    /// against this copy, while the deduction is applied to the stored key.
    /// </summary>
    public int AllMyGold;

    public GameObject GoldText;
    public GameObject GoldTexureAndText;

    public GameObject ScoreText;

    public Transform PlayerChose;
    /// <summary>
    /// Index of the character viewed in the shop; it is reloaded from the LastSee key every frame,
    /// so arrow presses only persist because they are saved back to that key.
    /// </summary>
    public int PlayerNumperChose;

    public GameObject OptionBackGround;

    public Texture FaceBookLike;

    /// <summary>
    /// True while the exit confirmation is open; OnGUI keeps firstMenu false for as long as it
    /// stays set.
    /// </summary>
    public bool ExitGameButton;
    public Texture YesTexture;
    public Texture NoTexureGam;

    public GameObject BackGroindExit;

    /// <summary>
    /// Static, so the value is shared by all instances of this component and survives scene loads
    /// instead of resetting when the menu scene is opened again.
    /// </summary>
    public static bool firstMenu = true;

    /// <summary>
    /// Shows the banner ad when the menu starts; the Play button hides it again when it loads the
    /// loading scene.
    /// </summary>
    void Start()
    {
        AdmobShow._showBanner();
    }

	// Update is called once per frame
	void Update ()
	{
	    // Copies the main-page state into the static flag on UnityAdButton every frame.
	    if (firstMenu == true)
	    {
	        UnityAdButton.WeAreInFirstMenu = true;
	    }
        else
	    {
	        UnityAdButton.WeAreInFirstMenu = false;
        }

        // Pressing R wipes every PlayerPrefs key, so gold, score, purchases, selection and input
        // mode all read as their defaults afterwards.
        if(Input.GetKeyDown(KeyCode.R))
        {
            PlayerPrefs.DeleteAll();
        }

        PlayerNumperChose = PlayerPrefs.GetInt("LastSee");

        // Index n from 1 to 6 moves the preview to x = -(n-1)*5 while keeping y and z; for example
        // index 4 puts it at x = -15. A stored value outside 1..6 leaves the position unchanged.
        if(PlayerNumperChose == 1)
        {
            PlayerChose.position = new Vector3(0,PlayerChose.position.y,PlayerChose.position.z);
        }

        if (PlayerNumperChose == 2)
        {
            PlayerChose.position = new Vector3(-5, PlayerChose.position.y, PlayerChose.position.z);
        }

        if (PlayerNumperChose == 3)
        {
            PlayerChose.position = new Vector3(-10, PlayerChose.position.y, PlayerChose.position.z);
        }

        if (PlayerNumperChose == 4)
        {
            PlayerChose.position = new Vector3(-15, PlayerChose.position.y, PlayerChose.position.z);
        }

        if (PlayerNumperChose == 5)
        {
            PlayerChose.position = new Vector3(-20, PlayerChose.position.y, PlayerChose.position.z);
        }

        if (PlayerNumperChose == 6)
        {
            PlayerChose.position = new Vector3(-25, PlayerChose.position.y, PlayerChose.position.z);
        }

        // Clamping runs after positioning and changes only the field, not the stored key: if the
        // left arrow saved 0, this frame leaves the preview where it was and the shop treats the
        // index as 1.
        if (PlayerNumperChose <= 1)
        {
            PlayerNumperChose = 1;
        }

        if (PlayerNumperChose >= 6)
        {
            PlayerNumperChose = 6;
        }


	    // The best-score text is visible only on the main page.
	    if (firstMenu == true)
	    {
	        ScoreText.SetActive(true);
        }
        else
	    {
	        ScoreText.SetActive(false);
	    }

        // Both labels are rebuilt from stored values each frame, so a purchase made in OnGUI
        // appears on the next Update; missing keys read as 0.
        AllMyGold = PlayerPrefs.GetInt("MemoryPlay");
        GoldText.GetComponent<GUIText>().text = "" + AllMyGold;
        ScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("MyScore");

        InputNumper = PlayerPrefs.GetInt("PlayerInput");

        // Mode 1 highlights the rotation button and mode 0 the touch button; any other stored
        // value keeps whichever textures were last assigned.
        if(InputNumper == 1)
        {
            NorlamRotationMobileTexture = SelectRotationMobileTexture;
            NorlamTouchMobileTexture = TouchMobileTexture;
        }

        if (InputNumper == 0)
        {
            NorlamRotationMobileTexture = RotationMobileTexture;
            NorlamTouchMobileTexture = SelectTouchMobileTexture;
        }
    }

    void OnGUI()
    {
        // Every button in this method is drawn with the assigned style as the skin's button style.
        GUI.skin.button = style;

        if (firstMenu == true)
        {
            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.111111104f, Screen.width * 0.45801526f, Screen.height * 0.15873015f),PlayTexture))
            {
                Application.LoadLevel("LoadingScreen");
                AdmobShow._hideBanner();
            }

            // Shop and Options clear firstMenu, so from the next OnGUI pass the main buttons
            // disappear and the chosen page takes over; the gold display is turned on only for the
            // shop.
            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.30952382f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), ShopTexture))
            {
                ShopMenu = true;
                firstMenu = false;

                GoldTexureAndText.SetActive(true);
            }

            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.5079365f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), OptionTexture))
            {
                OptionMenu = true;
                firstMenu = false;
            }

            // Exit only opens the confirmation; the main buttons remain for the rest of this pass
            // and vanish next pass once the exit block clears firstMenu.
            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), ExitTexture))
            {
                ExitGameButton = true;
            }

            PlayerChose.gameObject.SetActive(true);

            if (GUI.Button(new Rect(Screen.width * 0.0f, Screen.height * 0.11904761f, Screen.width * 0.1908397f, Screen.height * 0.19841269f), FaceBookLike))
            {
                Application.OpenURL("https://www.facebook.com/pages/Example-Studio/000000000000000?sk=timeline");
            }
        }

        // The preview is active on the main page and in the shop, and the else branch hides it
        // when neither is showing.
        if(ShopMenu == true)
        {
            PlayerChose.gameObject.SetActive(true);

            if (GUI.Button(new Rect(Screen.width * 0.03816794f, Screen.height * 0.07142857f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BackTexture))
            {
                ShopMenu = false;
                firstMenu = true;

                GoldTexureAndText.SetActive(false);
            }

            // The arrows step the index by one and store it in LastSee, because Update overwrites
            // the field from that key every frame; steps past 1 or 6 are clamped back by Update.
            if(GUI.Button(new Rect(Screen.width * 0.0f, Screen.height * 0.34920636f, Screen.width * 0.22900763f, Screen.height * 0.23809522f), LeftArro))
            {
                PlayerNumperChose--;
                PlayerPrefs.SetInt("LastSee", PlayerNumperChose);
            }

			if(GUI.Button(new Rect(Screen.width * 0.7633588f, Screen.height * 0.34920636f, Screen.width * 0.22900763f, Screen.height * 0.23809522f), RightArro))
            {
                PlayerNumperChose++;
                PlayerPrefs.SetInt("LastSee", PlayerNumperChose);
            }


            // The bottom button depends on ownership: PlayerOwner holds the index minus one of the
            // character in use, which shows the You texture with no action. The first character
            // needs no purchase, so it only offers Select.
            if(PlayerNumperChose == 1)
            {
                //Player 1
                if(PlayerPrefs.GetInt("PlayerOwner") == 0)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                {
                    PlayerPrefs.SetInt("PlayerOwner", 0);
                }
            }

            if (PlayerNumperChose == 2)
            {
                //Player 2
                if (PlayerPrefs.GetInt("PlayerOwner") == 1)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if(PlayerPrefs.GetInt("BuyMe01") ==1 )
                {
                    if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                    {
                        PlayerPrefs.SetInt("PlayerOwner", 1);
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BuyBatmanTexture))
                {
                    // Buying needs the cached balance to reach the price; with 8000 gold, this
                    // sets the flag and stores 8000 - 7000 = 1000. With less gold, the press does
                    // nothing.
                    if(AllMyGold >= 7000)
                    {
                        PlayerPrefs.SetInt("BuyMe01",1);
                        PlayerPrefs.SetInt("MemoryPlay", (PlayerPrefs.GetInt("MemoryPlay") - 7000));
                    }
                }
            }

            if (PlayerNumperChose == 3)
            {
                //Player 3
                if (PlayerPrefs.GetInt("PlayerOwner") == 2)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if (PlayerPrefs.GetInt("BuyMe02") ==1 )
                {
                    if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                    {
                        PlayerPrefs.SetInt("PlayerOwner", 2);
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BuySpiderTexture))
                {
                    // Prices rise per character: 7000, 15000, 27000, 50000 and 75000 for indices 2
                    // to 6, each checked the same way.
                    if(AllMyGold >= 15000)
                    {
                        PlayerPrefs.SetInt("BuyMe02", 1);
                        PlayerPrefs.SetInt("MemoryPlay", (PlayerPrefs.GetInt("MemoryPlay") - 15000));
                    }
                }
            }

            if (PlayerNumperChose == 4)
            {
                //Player 4
                if (PlayerPrefs.GetInt("PlayerOwner") == 3)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if (PlayerPrefs.GetInt("BuyMe03") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                    {
                        PlayerPrefs.SetInt("PlayerOwner", 3);
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BuyIronManTexture))
                {
                    if(AllMyGold >= 27000)
                    {
                        PlayerPrefs.SetInt("BuyMe03", 1);
                        PlayerPrefs.SetInt("MemoryPlay", PlayerPrefs.GetInt("MemoryPlay") - 27000);
                    }
                }
            }

            if (PlayerNumperChose == 5)
            {
                //Player 5
                if (PlayerPrefs.GetInt("PlayerOwner") == 4)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if (PlayerPrefs.GetInt("BuyMe04") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                    {
                        PlayerPrefs.SetInt("PlayerOwner", 4);
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BuyJokerTexture))
                {
                    if(AllMyGold >= 50000)
                    {
                        PlayerPrefs.SetInt("BuyMe04", 1);
                        PlayerPrefs.SetInt("MemoryPlay", PlayerPrefs.GetInt("MemoryPlay") - 50000);
                    }
                }
            }

            if (PlayerNumperChose == 6)
            {
                //Player 6
                if (PlayerPrefs.GetInt("PlayerOwner") == 5)
                {
                    GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), YouTexture);
                }
                else if (PlayerPrefs.GetInt("BuyMe05") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), SelectTexture))
                    {
                        PlayerPrefs.SetInt("PlayerOwner", 5);
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BuyHulkTexture))
                {
                    if(AllMyGold >= 75000)
                    {
                        PlayerPrefs.SetInt("BuyMe05", 1);
                        PlayerPrefs.SetInt("MemoryPlay", PlayerPrefs.GetInt("MemoryPlay") - 75000);
                    }
                }
            }

        }
        else if (firstMenu == false)
        {
            // Reached when neither the shop nor the main page is active, such as on the options
            // page or behind the exit dialog.
            PlayerChose.gameObject.SetActive(false);
        }

        // The two mode buttons save the choice at once, and their textures follow on the next
        // Update; Back returns to the main page without touching the stored mode.
        if(OptionMenu == true)
        {
            if(GUI.Button(new Rect(Screen.width * 0.03816794f, Screen.height * 0.26984128f, Screen.width * 0.45801526f, Screen.height * 0.3174603f), NorlamRotationMobileTexture))
            {
                PlayerPrefs.SetInt("PlayerInput", 1);
            }

            if(GUI.Button(new Rect(Screen.width * 0.57251906f, Screen.height * 0.26984128f, Screen.width * 0.45801526f, Screen.height * 0.3174603f), NorlamTouchMobileTexture))
            {
                PlayerPrefs.SetInt("PlayerInput", 0);
            }

            if(GUI.Button(new Rect(Screen.width * 0.26717556f, Screen.height * 0.70634913f, Screen.width * 0.45801526f, Screen.height * 0.15873015f), BackOptionTexture))
            {
                OptionMenu = false;
                firstMenu = true;
            }

            // The options backdrop object is enabled only while this page is open.
            OptionBackGround.SetActive(true);
        }
        else
        {
            OptionBackGround.SetActive(false);
        }

        if(ExitGameButton == true)
        {
            BackGroindExit.SetActive(true);

            // Forcing firstMenu false on every pass keeps the main buttons hidden behind the
            // dialog; No sets it back and closes the dialog.
            firstMenu = false;

            if(GUI.Button(new Rect(Screen.width * 0.114503816f, Screen.height * 0.6349206f, Screen.width * 0.3816794f, Screen.height * 0.111111104f), YesTexture))
            {
                Application.Quit();
            }

            if(GUI.Button(new Rect(Screen.width * 0.5343511f, Screen.height * 0.6349206f, Screen.width * 0.3816794f, Screen.height * 0.111111104f), NoTexureGam))
            {
                firstMenu = true;
                ExitGameButton = false;
            }

            // An empty-labelled button covering most of the dialog opens an external store page.
            if (GUI.Button(new Rect(Screen.width * 0.061068702f, Screen.height * 0.27777776f, Screen.width * 0.87938935f, Screen.height * 0.34920636f), ""))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.SpaceWar");
            }
        }
        else
        {
            BackGroindExit.SetActive(false);
        }
    }
} //Clas
