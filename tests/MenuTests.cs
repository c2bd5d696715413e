/*
 * Drives the main menu and its panels through host commands and checks what they show, what they
 * save in the prefs and what they print. Each test starts from the base class's fresh host, loads
 * a scene by name, clicks buttons by name and then reads back the scene, the drawn buttons, the
 * prefs or the printed output.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Splash_opens_the_menu_after_three_seconds()
	{
		var splash = Object.FindObjectsOfType<FirstScreen>()[0];
		// At 2.9 seconds the splash is still up, showing one of its textures; by 3.1 seconds the
		// menu has replaced it.
		Run("wait 2.9");
		Assert.Equal("FirstScreen", Scene);
		Assert.Contains(splash.FirstGUI.texture, splash.RandomeTexture);
		Run("wait 0.2");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Menu_shows_score_and_gold_opens_links_wipes_and_plays()
	{
		PlayerPrefs.SetInt("MyScore", 120);
		PlayerPrefs.SetInt("MemoryPlay", 45);
		// The menu reads the saved best score and gold when it starts, so both prefs are set
		// before the load.
		Load("Menu");
		Assert.Equal("120", Text("ScoreText"));
		Assert.Equal("45", Text("GoldText"));
		Assert.True(Object.FindObjectsOfType<MainMenuScript>()[0].PlayerChose.gameObject.activeSelf);
		Run("click FaceBookLike");
		Assert.Contains("Open URL: https://www.facebook.com/", Output);
		// Key R wipes the saved gold, which the menu text shows as 0 a few frames later.
		Run("key R", "wait 0.05");
		Assert.Equal("0", Text("GoldText"));
		Run("click PlayTexture");
		Assert.Equal("LoadingScreen", Scene);
		// Starting a run hides the banner, and that notice is the last thing printed.
		Assert.EndsWith("Ad: banner visible: False", Output.TrimEnd());
	}

	[Fact]
	public void Shop_steps_through_characters_buys_and_selects()
	{
		PlayerPrefs.SetInt("MemoryPlay", 7500);
		Load("Menu");
		var carousel = Object.FindObjectsOfType<MainMenuScript>()[0].PlayerChose;
		// One step right moves the carousel from x 0 to -5.
		Run("click ShopTexture", "wait 0.05", "click RightArro", "wait 0.05");
		Assert.Equal(-5, carousel.position.x);
		Run("click BuyBatmanTexture", "wait 0.05", "click SelectTexture", "wait 0.05");
		// Buying the second character takes 7000 of the 7500 gold and selecting it saves its index
		// 1.
		Assert.Equal(500, PlayerPrefs.GetInt("MemoryPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerOwner"));
		Assert.Contains("YouTexture", Buttons);
		// Two steps left from -5 stop at 0, not -5, so the carousel does not pass its left end.
		Run("click LeftArro", "wait 0.05", "click LeftArro", "wait 0.05");
		Assert.Equal(0, carousel.position.x);
		// Six steps right from 0 end at -25 rather than -30, so the carousel also stops at its
		// right end.
		Run("click RightArro", "wait 0.05", "click RightArro", "wait 0.05", "click RightArro", "wait 0.05", "click RightArro", "wait 0.05", "click RightArro", "wait 0.05", "click RightArro", "wait 0.05");
		Assert.Equal(-25, carousel.position.x);
	}

	[Fact]
	public void Shop_takes_nothing_without_the_gold_and_does_not_sell_twice()
	{
		PlayerPrefs.SetInt("MemoryPlay", 14999);
		// BuyMe01 marks the second character as owned, and LastSee 3 opens the shop at a later
		// character.
		PlayerPrefs.SetInt("BuyMe01", 1);
		PlayerPrefs.SetInt("LastSee", 3);
		Load("Menu");
		Run("click ShopTexture", "wait 0.05", "click BuySpiderTexture", "wait 0.05");
		// The purchase does nothing with this much gold: the gold and the BuyMe02 flag keep their
		// values.
		Assert.Equal(14999, PlayerPrefs.GetInt("MemoryPlay"));
		Assert.Equal(0, PlayerPrefs.GetInt("BuyMe02"));
		Run("click LeftArro", "wait 0.05");
		// An owned character shows no buy button, and selecting it takes no gold.
		Assert.DoesNotContain("BuyBatmanTexture", Buttons);
		Run("click SelectTexture", "wait 0.05");
		Assert.Equal(14999, PlayerPrefs.GetInt("MemoryPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerOwner"));
	}

	[Theory]
	[InlineData(0, "RotationMobileTexture", true)]
	[InlineData(1, "TouchMobileTexture", false)]
	public void Options_control_is_the_one_the_character_uses(int saved, string button, bool tilts)
	{
		// Each case saves the other control first, so the click has to change it.
		PlayerPrefs.SetInt("PlayerInput", saved);
		Load("Menu");
		Run("click OptionTexture", "wait 0.05", "click " + button, "wait 0.05");
		Assert.Contains("Select" + button, Buttons);
		Run("click BackOptionTexture", "wait 0.05", "click PlayTexture", "wait 0.1");
		Run("tilt 1", "wait 0.5", "tilt 0");
		Assert.Equal(tilts, Player.transform.position.x > 0);
		var x = Player.transform.position.x;
		Run("swipe left", "wait 1");
		// A swipe moves a touch-steered character one lane, 2.5 to the left, and leaves a
		// tilt-steered one where it was.
		Assert.Equal(tilts ? x : -2.5f, Player.transform.position.x);
	}

	[Fact]
	public void Exit_asks_goes_back_links_the_store_and_quits()
	{
		Load("Menu");
		Run("click ExitTexture", "wait 0.05");
		// While the exit question is open the menu buttons are not drawn.
		Assert.DoesNotContain("PlayTexture", Buttons);
		Run("click NoTexureGam", "wait 0.05");
		Assert.Contains("PlayTexture", Buttons);
		Run("click ExitTexture", "wait 0.05", "click");
		Assert.Contains("Open URL: https://play.google.com/store/", Output);
		// host.Run returns false once the game quits.
		Assert.False(host.Run("click YesTexture"));
	}

	[Fact]
	public void Free_coins_video_gives_500_gold()
	{
		Load("Menu");
		Run("click FreeCoinTexture", "wait 0.05");
		Assert.True(GameObject.Find("Win500Coin").activeSelf);
		Run("click OkButton");
		Assert.Equal(500, PlayerPrefs.GetInt("MemoryPlay"));
	}

	[Fact]
	public void Free_coins_pays_only_finished_videos_three_a_day()
	{
		Load("Menu");
		foreach (var result in new[] { "failed", "skipped", "finished" })
		{
			// Each result is set before the video plays; all three views count toward the day's
			// limit, but only the finished one pays.
			Run("ad " + result, "click FreeCoinTexture", "wait 0.05", "click OkButton", "wait 0.05");
		}
		Assert.Equal(500, PlayerPrefs.GetInt("MemoryPlay"));
		Assert.DoesNotContain("FreeCoinTexture", Buttons);
		// Any saved day other than the current one resets the count when the menu next loads.
		PlayerPrefs.SetString("DataDay", "a day before");
		Load("Menu");
		Assert.Contains("FreeCoinTexture", Buttons);
	}

	[Fact]
	public void Ads_banner_shows_on_the_menu_and_an_interstitial_every_second_pause()
	{
		Load("Menu");
		Assert.EndsWith("Ad: banner visible: True", Output.TrimEnd());
		Run("click PlayTexture", "wait 0.5", "click PauseBut", "wait 0.05");
		// The first pause shows no interstitial; the second does.
		Assert.DoesNotContain("Ad: interstitial shown", Output);
		Run("click Resume", "wait 0.05", "click PauseBut", "wait 0.05");
		Assert.Contains("Ad: interstitial shown", Output);
	}
}
