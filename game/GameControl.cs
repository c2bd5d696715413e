/*
 * Runs the in-play HUD and the power-up timers. On each unpaused frame it adds the multiplier to
 * the score while the player can move, saves the score as MyScore when it is at least the stored
 * value, and shows the coin count. Pickups set the static flags and cooldowns. Each active
 * power-up's method here counts its cooldown down by frame time and clears its flag once the
 * cooldown drops below zero, and the power-up's icon stays visible while the flag holds.
 */
using System;
using UnityEngine;

[Serializable]
public class GameControl : MonoBehaviour
{
	public GUIText ScoreText;

	public GUIText CoinText;

	private int Score;

	[NonSerialized] public static int dubleScore = 1;

	[NonSerialized] public static bool YouHaveMagnitcNow;

	[NonSerialized] public static bool ActiveSuperFool;

	[NonSerialized] public static float colDown;

	[NonSerialized] public static float colDownDuble;

	[NonSerialized] public static float colDownFool;

	[NonSerialized] public static float colDownMagnitc;

	public GameObject DubleScoreTexture;

	public GameObject MagnitecTexture;

	public GameObject SuperFoolTexture;

	
	public virtual void Start()
	{
		ActiveSuperFool = false;
		YouHaveMagnitcNow = false;
		dubleScore = 1;
		Score = 0;
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public virtual void Update()
	{
		// A time scale of zero freezes scoring, the HUD and every cooldown.
		if ( Time.timeScale <= 0 )
		{
			return;
		}
		if ( PlayerPrefs.GetInt("MyScore") <= Score )
		{
			PlayerPrefs.SetInt("MyScore", Score);
		}
		if ( PlayerControl.CanControl )
		{
			// Score grows per frame, not per second, so how fast it climbs depends on the frame
			// rate.
			Score += dubleScore;
		}
		ScoreText.text = string.Empty + Score;
		if ( YouHaveMagnitcNow )
		{
			Magnitec();
			MagnitecTexture.SetActive(true);
		}
		else
		{
			MagnitecTexture.SetActive(false);
		}
		if ( ActiveSuperFool )
		{
			SuperFool();
			SuperFoolTexture.SetActive(true);
		}
		else
		{
			SuperFoolTexture.SetActive(false);
		}
		if ( dubleScore > 1 )
		{
			DubleScore();
			DubleScoreTexture.SetActive(true);
		}
		else
		{
			DubleScoreTexture.SetActive(false);
		}
		CoinText.text = string.Empty + CoinCollect.CoinQut;
	}
	
	public virtual void DubleScore()
	{
		colDownDuble -= Time.deltaTime;
		if ( colDownDuble < 0 )
		{
			dubleScore = 1;
		}
		else
		{
			dubleScore = 2;
		}
	}
	
	public virtual void Magnitec()
	{
		colDownMagnitc -= Time.deltaTime;
		if ( colDownMagnitc < 0 )
		{
			YouHaveMagnitcNow = false;
		}
		else
		{
			YouHaveMagnitcNow = true;
		}
	}
	
	public virtual void SuperFool()
	{
		colDownFool -= Time.deltaTime;
		if ( colDownFool < 0 )
		{
			ActiveSuperFool = false;
		}
		else
		{
			ActiveSuperFool = true;
		}
	}
}
