using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is shared, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the host as the program does, with the prefs in memory and the output kept for the checks.
public abstract class GameTest
{
	protected readonly Host host;

	private readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		System.Console.SetOut(output);
		// What a new run of the program starts with.
		MainMenuScript.firstMenu = true;
		Restart.PlayerDead = false;
		Input.acceleration = default;
		Advertisement.result = ShowResult.Finished;
		host = new Host(null);
	}

	protected string Output => output.ToString();

	protected static string Scene => SceneManager.scenes[Application.loadedLevel].name;

	protected static string[] Buttons => GUI.buttons.Select(b => b.name).ToArray();

	protected static GameObject Player => GameObject.FindWithTag("Player");

	protected void Run(params string[] commands)
	{
		foreach (var command in commands)
		{
			host.Run(command);
		}
	}

	// Loads a scene of the host's table and runs its first frames.
	protected void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Run("wait 0.05");
	}

	// Opens the run on the given one of the nine ground pieces, followed by the first piece (no
	// power-up, the obstacle on the right) again and again, and returns the character once it
	// stands at the spawn point.
	protected PlayerControl Play(int piece)
	{
		SceneManager.LoadScene("LoadingScreen");
		Run("wait 0.01");
		var start = Object.FindObjectsOfType<GroundInsta>()[0];
		var grounds = start.MapGrounds[0].GetComponent<AutoInstGround>().MapGrounds;
		start.MapGrounds = Enumerable.Repeat(grounds[piece], 8).ToArray();
		foreach (var ground in grounds)
		{
			ground.GetComponent<AutoInstGround>().MapGrounds = Enumerable.Repeat(grounds[0], 9).ToArray();
		}
		Run("wait 0.04");
		return Player.GetComponent<PlayerControl>();
	}

	protected static string Text(string name) => GameObject.Find(name).GetComponent<GUIText>().text;

	protected static int Score => int.Parse(Object.FindObjectsOfType<GameControl>()[0].ScoreText.text);
}
