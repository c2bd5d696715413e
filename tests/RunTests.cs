/*
 * Plays runs over chosen ground pieces and checks the character's lane, jumps, speed, deaths,
 * wins, score, coins, power-ups and pause. Play repeats one piece and then follows it with the
 * plain first piece, so each test knows what the road holds. Times are waits in seconds at 60
 * frames a second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void Run_starts_with_a_ground_piece_and_the_selected_character_at_the_spawn_point()
	{
		// Owner index 2 selects the third character, named Player3.
		PlayerPrefs.SetInt("PlayerOwner", 2);
		Play(0);
		Assert.Equal("Ground1", Object.FindObjectsOfType<AutoInstGround>()[0].gameObject.name);
		Assert.Equal("Player3", Player.name);
		// The character spawns in the middle lane, standing at height 1, and has moved a little
		// forward during the first frames.
		Assert.Equal((0f, 1f), (Player.transform.position.x, Player.transform.position.y));
		Assert.InRange(Player.transform.position.z, 2, 2.5f);
	}

	[Fact]
	public void Ground_adds_a_piece_on_entering_and_removes_one_on_leaving()
	{
		Play(0);
		Run("wait 0.05");
		// Pieces are 40 apart along z. Entering the second piece adds one at 80, and leaving the
		// first removes it.
		Assert.Equal(new[] { 0f, 40 }, Grounds());
		Run("wait 4");
		Assert.True(Player.transform.position.z > 41);
		Assert.Equal(new[] { 40f, 80 }, Grounds());
	}

	/// <summary>
	/// The z of each ground piece, in increasing order.
	/// </summary>
	private static float[] Grounds() => Object.FindObjectsOfType<AutoInstGround>().Select(g => g.transform.position.z).OrderBy(z => z).ToArray();

	[Fact]
	public void Steering_by_swipe_changes_lane_and_jumps()
	{
		var player = Play(0);
		Run("swipe right", "swipe right", "wait 0.5");
		// Two swipes right end at 2.5 in lane 1, so the second swipe does nothing past the right
		// lane.
		Assert.Equal(2.5f, player.transform.position.x);
		Assert.Equal(1, player.LineNumper);
		Run("swipe left", "wait 0.5");
		Assert.Equal(0, player.transform.position.x);
		Run("swipe up", "wait 0.2");
		Assert.Contains("Sound: JumpSoundEffect", Output);
		Assert.True(player.transform.position.y > 1);
		Assert.True(player.anim.GetBool("Jump"));
		Run("wait 1.8");
		// Physics puts the landing character back on top of the ground at height 1.
		Assert.Equal(1, player.transform.position.y);
		Assert.False(player.anim.GetBool("Jump"));
		Assert.InRange(player.PlayerSpeed, 11, 11.1f);
		// Speed keeps rising but stops between 30 and 30.01.
		player.PlayerSpeed = 29.99f;
		Run("wait 0.5");
		Assert.InRange(player.PlayerSpeed, 30, 30.01f);
	}

	[Fact]
	public void Steering_by_tilt_stays_within_four_and_the_jump_button_jumps()
	{
		PlayerPrefs.SetInt("PlayerInput", 1);
		var player = Play(0);
		Run("tilt -1", "wait 1");
		// A full left tilt for a second stops at x -4.
		Assert.Equal(-4, player.transform.position.x);
		Run("jump", "wait 0.2");
		Assert.True(player.transform.position.y > 1);
	}

	[Theory]
	[InlineData("RestartTexture", "LoadingScreen")]
	[InlineData("QiteTexure", "Menu")]
	public void An_obstacle_ends_the_run_and_two_seconds_later_restart_or_quit(string button, string scene)
	{
		// Piece 6 puts an obstacle in the character's path.
		var player = Play(6);
		Run("wait 2.8");
		Assert.True(player.anim.GetBool("Dead"));
		Assert.Contains("Sound: HitSoundEffect", Output);
		var (z, score) = (player.transform.position.z, Score);
		Run("wait 1.5");
		// For 1.5 seconds after the death neither the position nor the score changes, and the
		// buttons are not drawn yet.
		Assert.Equal((z, score), (player.transform.position.z, Score));
		Assert.DoesNotContain(button, Buttons);
		Run("wait 0.6", "click " + button, "wait 0.05");
		Assert.Equal(scene, Scene);
		Assert.Equal(scene == "Menu", Player == null);
	}

	[Fact]
	public void The_winner_point_ends_the_run_with_the_win_animation()
	{
		// Piece 8 holds the winner point.
		var player = Play(8);
		Run("wait 3.5");
		Assert.True(player.anim.GetBool("Win"));
		Assert.False(PlayerControl.CanControl);
	}

	[Fact]
	public void Score_grows_each_frame_and_is_saved_with_the_coins_shown()
	{
		Play(0);
		Run("wait 1");
		var score = Score;
		Run("wait 1");
		// The score gains 60 in a second, one point per frame, and the saved best lags one frame
		// behind the shown score.
		Assert.Equal(score + 60, Score);
		Assert.Equal(score + 59, PlayerPrefs.GetInt("MyScore"));
		Assert.Equal("3", Text("CoinText"));
	}

	[Fact]
	public void Best_score_is_not_lowered_by_a_worse_run()
	{
		PlayerPrefs.SetInt("MyScore", 100000);
		Play(0);
		Run("wait 1");
		Assert.Equal(100000, PlayerPrefs.GetInt("MyScore"));
	}

	[Fact]
	public void Coin_adds_to_the_run_and_the_gold_with_a_short_effect()
	{
		PlayerPrefs.SetInt("MemoryPlay", 10);
		Play(0);
		// The loop waits frame by frame until the first coin is collected, then waits one more
		// frame so the effect and saved gold can be checked.
		for (var frame = 0; frame < 60 && CoinCollect.CoinQut == 0; frame++)
		{
			Run("wait 0.01");
		}
		Run("wait 0.01");
		Assert.Equal(1, CoinCollect.CoinQut);
		Assert.Equal(11, PlayerPrefs.GetInt("MemoryPlay"));
		Assert.Contains("Sound: CoinSoundEffect", Output);
		Assert.Single(Object.FindObjectsOfType<Coin_Effect>());
		Run("wait 0.1");
		Assert.Empty(Object.FindObjectsOfType<Coin_Effect>());
	}

	[Fact]
	public void Magnet_pulls_the_coins_of_the_next_lane()
	{
		// Piece 1 holds the magnet, so coins from the next lane are counted too, six in total by
		// 2.2 seconds.
		Play(1);
		Run("wait 2.2");
		Assert.Equal(6, CoinCollect.CoinQut);
	}

	[Fact]
	public void Double_score_doubles_the_score()
	{
		Play(2);
		Run("wait 2");
		var score = Score;
		Run("wait 1");
		// With double score the gain over a second is 120, two points per frame.
		Assert.Equal(score + 120, Score);
	}

	[Fact]
	public void Invincibility_destroys_an_obstacle_and_the_run_goes_on()
	{
		var player = Play(3);
		Run("wait 3");
		Assert.True(PlayerControl.CanControl);
		Assert.True(player.transform.position.z > 31);
		// The obstacle at z 30 is gone, and the character has passed it.
		Assert.DoesNotContain(Object.FindObjectsOfType<Collider>(), c => c.tag == "Dead Items" && c.transform.position.z == 30);
		Assert.Single(Object.FindObjectsOfType<EffectFool>());
		Assert.True(player.FoolPlayerEffect.activeSelf);
		Assert.Contains("Sound: FoolSoundEffect", Output);
	}

	[Theory]
	[InlineData(1, "MagnitecTexture")]
	[InlineData(2, "DubleScoreTexture")]
	[InlineData(3, "SuperFoolTexture")]
	public void Power_up_icon_shows_for_ten_seconds(int piece, string icon)
	{
		Play(piece);
		var shown = (GameObject)typeof(GameControl).GetField(icon).GetValue(Object.FindObjectsOfType<GameControl>()[0]);
		// The icon is still up 11 seconds in and gone by 11.6.
		Run("wait 11");
		Assert.True(shown.activeSelf);
		Run("wait 0.6");
		Assert.False(shown.activeSelf);
	}

	[Fact]
	public void Pause_stops_time_and_sound_and_resume_goes_on()
	{
		var player = Play(0);
		Run("wait 0.5", "click PauseBut", "wait 0.05");
		// A zero time scale makes each frame skip FixedUpdate and physics, so nothing moves.
		Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));
		Assert.Equal(new[] { "Resume", "Quit" }, Buttons);
		var (z, score) = (player.transform.position.z, Score);
		Run("wait 1");
		Assert.Equal((z, score), (player.transform.position.z, Score));
		Run("click Resume", "wait 0.1");
		Assert.True(player.transform.position.z > z);
		Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
	}

	[Fact]
	public void Quit_from_the_pause_opens_the_menu_with_time_and_sound_back()
	{
		Play(0);
		Run("click PauseBut", "click Quit");
		Assert.Equal("Menu", Scene);
		Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
	}

	[Fact]
	public void Background_scrolls_with_time()
	{
		Load("LoadingScreen");
		var offset = GameObject.Find("BackGround").GetComponent<Renderer>().material.mainTextureOffset;
		// The offset is Time.time times 0.9 on x and its negative on y, e.g. 0.9 and -0.9 at one
		// second.
		Assert.Equal((Time.time * 0.9f, -Time.time * 0.9f), (offset.x, offset.y));
	}
}
