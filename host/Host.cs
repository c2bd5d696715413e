// The host program: does the Unity engine's part for the game on the stand-in engine. It loads the
// game's scenes, runs one frame for every 1/60 s of game time, and turns typed commands, one a
// line, into the player's clicks, touches, tilt and keys.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Host
{
	// Keeps PlayerPrefs in prefsFile, or in memory alone when it is null, and opens the first scene.
	public Host(string prefsFile)
	{
		Screen.width = 1310;
		Screen.height = 630;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.quitRequested = false;
		PlayerPrefs.UseFile(prefsFile);
		SceneManager.scenes = Scenes.Table;
		SceneManager.LoadScene(0);
		Frame();
	}

	public static void Main(string[] args)
	{
		var host = new Host(args.Length > 0 ? args[0] : "playerprefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null && host.Run(line))
		{
		}
	}

	// Carries out one command; false once the program is to end.
	public bool Run(string command)
	{
		var words = command.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1].Trim() : "";
		try
		{
			switch (words[0])
			{
				case "wait":
					for (var frames = Math.Round(Number(argument) / PlayerLoop.FrameTime); frames > 0 && !Application.quitRequested; frames--)
					{
						Frame();
					}
					break;
				case "click":
					Click(argument);
					break;
				case "swipe":
					Swipe(argument);
					break;
				case "jump":
					Jump();
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(argument), 0, 0);
					break;
				case "key":
					Input.keys.Add(Enum.Parse<KeyCode>(argument, true));
					Frame();
					break;
				case "ad":
					Advertisement.result = Enum.Parse<ShowResult>(argument, true);
					break;
				case "show":
					Show();
					break;
				case "quit":
					return false;
				case "":
					break;
				default:
					Console.WriteLine("Unknown command: " + command);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			Console.WriteLine($"Cannot {command}: {e.Message}");
		}
		return !Application.quitRequested;
	}

	private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	// A touch or a key lasts for one frame.
	private static void Frame()
	{
		PlayerLoop.Frame();
		Input.touches = new Touch[0];
		Input.keys.Clear();
	}

	// Clicks the middle of the button drawn last frame whose texture or text is name.
	private static void Click(string name)
	{
		var button = GUI.buttons.FirstOrDefault(b => b.name == name);
		if (button.name == null)
		{
			Console.WriteLine("No button " + name);
			return;
		}
		GUI.click = button.rect.center;
		Frame();
	}

	// One finger down in the middle, moved 100 pixels that way, and lifted, over three frames.
	private static void Swipe(string direction)
	{
		var (right, up) = direction switch
		{
			"left" => (-100, 0),
			"right" => (100, 0),
			"up" => (0, 100),
			"down" => (0, -100),
			_ => throw new ArgumentException("swipe left, right, up or down"),
		};
		var end = new Vector2(Screen.width / 2f + right, Screen.height / 2f + up);
		Touch(new Vector2(Screen.width / 2f, Screen.height / 2f), TouchPhase.Began);
		Touch(end, TouchPhase.Moved);
		Touch(end, TouchPhase.Ended);
	}

	private static void Jump()
	{
		var button = GameObject.FindWithTag("Jump");
		if (button == null)
		{
			Console.WriteLine("No Jump button");
			return;
		}
		Touch(button.GetComponent<GUITexture>().pixelInset.center, TouchPhase.Began);
	}

	private static void Touch(Vector2 position, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = position, phase = phase } };
		Frame();
	}

	private static void Show()
	{
		Console.WriteLine("Scene: " + SceneManager.scenes[Application.loadedLevel].name);
		foreach (var button in GUI.buttons)
		{
			Console.WriteLine("Button: " + (button.name == "" ? "(no name: click alone)" : button.name));
		}
		foreach (var text in UnityEngine.Object.FindObjectsOfType<GUIText>())
		{
			Console.WriteLine($"Text {text.gameObject.name}: {text.text}");
		}
		foreach (var picture in UnityEngine.Object.FindObjectsOfType<GUITexture>().Where(p => p.texture != null))
		{
			Console.WriteLine($"Picture {picture.gameObject.name}: {picture.texture.name}");
		}
		var player = GameObject.FindWithTag("Player")?.GetComponent<PlayerControl>();
		if (player != null)
		{
			Console.WriteLine($"Player at {player.transform.position}, speed {player.PlayerSpeed:0.0}");
		}
	}
}
