/*
 * Offers a button that plays a Unity Ads video while in the first menu, with a daily count kept in
 * PlayerPrefs. Update resets the count when the stored day differs from today, clears CanShowAd
 * once three ads have been started, and tracks ad readiness each frame. The result callback sets
 * one of two flags, which OnGUI turns into a success or failure panel with an OK button; only a
 * finished ad adds 500 to MemoryPlay.
 */
using UnityEngine;

using UnityEngine.Advertisements;
using System;

public class UnityAdButton : MonoBehaviour {

	public Texture FreeCoinTexture;
	public static bool WeAreInFirstMenu;
	public bool CanShowAd;
	public string DayData;
	public int LimtedAdShow;
	public bool WeAreConniction;
	public bool FildWinCoin;
	public bool OkToWinCoin;
	public Texture OkButton;
	public GameObject Win500Coin;
	public GameObject Fild500Coin;


	void Awake(){

		if(Advertisement.isSupported){
			Advertisement.allowPrecache=true;
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		}
		else{
			Debug.Log ("Platform not supported");
		}

	}

	void Start () {

		LimtedAdShow = PlayerPrefs.GetInt ("Numpershow");

	}

	void Update () {

		// The stored day is dd/MM, so a stored 05/03 checked on 06/03 resets the count; the year
		// is not compared.
		if (PlayerPrefs.GetString ("DataDay") != System.DateTime.Now.ToString ("dd/MM")) {
			LimtedAdShow = 0;
			PlayerPrefs.SetInt ("Numpershow", 0);
			PlayerPrefs.SetString ("DataDay",System.DateTime.Now.ToString ("dd/MM"));
		}

		if(Input.GetKeyDown("r")){

			PlayerPrefs.DeleteAll();
		}
		if(LimtedAdShow>=3)
		{
			CanShowAd = false;
		}

		PlayerPrefs.SetInt ("Numpershow", LimtedAdShow);

		if (Advertisement.isReady(null)){
			WeAreConniction = true;
		}
		else
			WeAreConniction=false;
	}

	void OnGUI(){

		if (CanShowAd && WeAreInFirstMenu && WeAreConniction) {

			if (GUI.Button (new Rect (Screen.width * 0.763358778625954f, Screen.height * 0f, Screen.width * 0.229007633587786f, Screen.height * 0.15873015873016f), FreeCoinTexture)) {
				// The count rises on the press, before the result is known, so failed or skipped
				// ads still use up the daily limit.
				LimtedAdShow++;

				ShowOptions options=new ShowOptions();
				options.pause=true;
				options.resultCallback=delegate(ShowResult result){
					switch (result){
						case ShowResult.Finished:
							OkToWinCoin=true;
						break;
						case ShowResult.Failed:
							FildWinCoin=true;
						break;
						case ShowResult.Skipped:
							FildWinCoin=true;
						break;
							
					}

				};
				Advertisement.Show(null,options);
			
			}
		}
		if (OkToWinCoin) {
			Win500Coin.SetActive(true);
			// firstMenu stays false while either panel is open and is set back to true on OK.
			MainMenuScript.firstMenu=false;
			if(GUI.Button(new Rect(Screen.width*0.267175572519084f,Screen.height*0.706349206349206f,Screen.width*0.45801526717557f,Screen.height*0.15873015873016f), OkButton))
			{
				PlayerPrefs.SetInt ("MemoryPlay",PlayerPrefs.GetInt ("MemoryPlay")+500);
				OkToWinCoin=false;
				MainMenuScript.firstMenu = true;
				Win500Coin.SetActive(false);
			}

		}
		if (FildWinCoin) {
			Fild500Coin.SetActive(true);
			MainMenuScript.firstMenu=false;
			if(GUI.Button(new Rect(Screen.width*0.267175572519084f,Screen.height*0.706349206349206f,Screen.width*0.45801526717557f,Screen.height*0.15873015873016f), OkButton))
			{
				FildWinCoin=false;
				MainMenuScript.firstMenu = true;
				Fild500Coin.SetActive(false);
			}
		}

	}
}
