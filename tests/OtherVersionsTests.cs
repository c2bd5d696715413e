/*
 * Puts each alternative steering or restart script in place on the running character or in the
 * loading scene, drives it through host commands and checks where the character moves and which
 * scene opens. The steering scripts get their speeds set by hand before any input.
 */
using UnityEngine;
using Xunit;

// The other versions of the steering and restart scripts, each put where the scenes use the fullest.
public class OtherVersionsTests : GameTest
{
	/// <summary>
	/// Starts a run on the first ground piece, queues PlayerControl's removal and adds the given
	/// script to the same character.
	/// </summary>
	private T InPlaceOfPlayerControl<T>() where T : Component, new()
	{
		var character = Play(0).gameObject;
		Object.Destroy(character.GetComponent<PlayerControl>());
		return character.AddComponent<T>();
	}

	[Fact]
	public void Controller_steers_by_tilt_and_keys_and_jumps_by_button_and_space()
	{
		var controller = InPlaceOfPlayerControl<Controller>();
		controller.Xforce = 10;
		controller.jumpSpeed = 8;
		var position = controller.transform;
		Run("tilt 1", "wait 0.5", "tilt 0");
		var x = position.position.x;
		Assert.True(x > 0);
		Run("key D");
		// One frame of key D moves 0.08 to the right, and one frame of A moves back the same
		// amount.
		Assert.Equal(x + 0.08f, position.position.x, 4);
		Run("key A", "key Space", "wait 0.2");
		Assert.Equal(x, position.position.x, 4);
		Assert.True(position.position.y > 1);
		// After two seconds the character has landed, so the jump button can lift it again.
		Run("wait 2", "jump", "wait 0.2");
		Assert.True(position.position.y > 1);
	}

	[Fact]
	public void SwipeControler_hides_the_jump_button_and_changes_lane_by_swipe_and_keys()
	{
		var swipes = InPlaceOfPlayerControl<SwipeControler>();
		swipes.speed = 10;
		swipes.jumpSpeed = 8;
		Run("swipe right", "swipe right", "wait 0.5");
		// The script removes the object tagged Jump, so no jump button is left.
		Assert.Null(GameObject.FindWithTag("Jump"));
		Assert.Equal(2, swipes.transform.position.x);
		Run("key A");
		Assert.Equal(1.92f, swipes.transform.position.x, 4);
		Run("key Space", "wait 0.2");
		Assert.True(swipes.transform.position.y > 1);
	}

	[Theory]
	[InlineData("RestartTexture", "LoadingScreen")]
	[InlineData("QiteTexure", "Menu")]
	public void RestartGame_buttons_reload_the_scene_or_open_the_menu(string button, string scene)
	{
		Load("LoadingScreen");
		var restart = new GameObject("RestartGame").AddComponent<RestartGame>();
		// Each texture is named after the button the host clicks.
		restart.RestartTexture = new Texture { name = "RestartTexture" };
		restart.QiteTexure = new Texture { name = "QiteTexure" };
		restart.ShowRestartButtons = true;
		Run("wait 0.05", "click " + button);
		Assert.Equal(scene, Scene);
		// The scene load at the end of the frame drops the old scene's objects, this one included.
		Assert.Null(GameObject.Find("RestartGame"));
		Assert.False(restart.ShowRestartButtons);
	}
}
