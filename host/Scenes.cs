// The game's scenes, which the engine would load from its scene files: each builds only the
// objects that the scripts look up or that their public fields point at, with the values they
// need. An empty Texture or AudioClip field gets a blank placeholder named after the field.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	// In build order; the first is loaded at start.
	public static readonly (string name, Action build)[] Table =
	{
		("FirstScreen", FirstScreen),
		("Menu", Menu),
		("LoadingScreen", LoadingScreen),
	};

	// A ground piece's length, from its start to PointInst.
	private const float GroundLength = 40;

	// The lane of each piece's obstacle (-1 left, 0 middle, 1 right); the ninth piece has the
	// finish instead.
	private static readonly int[] ObstacleLanes = { 1, -1, 1, 0, -1, 1, 0, -1 };

	private static void FirstScreen()
	{
		var splash = Make("FirstScreen");
		var script = Add<FirstScreen>(splash);
		script.FirstGUI = splash.AddComponent<GUITexture>();
		script.RandomeTexture = Enumerable.Range(1, 5).Select(n => Blank<Texture>("RandomeTexture" + n)).ToArray();
	}

	private static void Menu()
	{
		var menu = Add<MainMenuScript>(Make("MainMenu"));
		menu.style = new GUIStyle();
		menu.GoldText = Text("GoldText").gameObject;
		menu.ScoreText = Text("ScoreText").gameObject;
		menu.GoldTexureAndText = Picture("GoldTexureAndText", false);
		menu.OptionBackGround = Picture("OptionBackGround", false);
		menu.BackGroindExit = Picture("BackGroindExit", false);
		menu.PlayerChose = Make("PlayerChose").transform;
		for (var n = 0; n < 6; n++)
		{
			Make("Character" + (n + 1), menu.PlayerChose, new Vector3(5 * n, 0, 0));
		}
		var freeCoins = Add<UnityAdButton>(Make("UnityAdButton"));
		freeCoins.CanShowAd = true;
		freeCoins.Win500Coin = Picture("Win500Coin", false);
		freeCoins.Fild500Coin = Picture("Fild500Coin", false);
	}

	private static void LoadingScreen()
	{
		Make("SoundEffect").AddComponent<AudioSource>();
		var jump = Picture("Jump", true);
		jump.tag = "Jump";
		jump.GetComponent<GUITexture>().pixelInset = new Rect(1150, 10, 150, 150);
		var grounds = Enumerable.Range(0, 9).Select(Ground).ToArray();
		foreach (var ground in grounds)
		{
			ground.GetComponent<AutoInstGround>().MapGrounds = grounds;
		}
		Add<GroundInsta>(Make("GroundInsta")).MapGrounds = grounds.Take(8).ToArray();
		var spawn = Add<PlayerSpawn>(Make("PlayerSpawn"));
		spawn.PlayerPrefabs = Enumerable.Range(1, 6).Select(Character).ToArray();
		spawn.i = Make("SpawnPoint", null, new Vector3(0, 1, 2)).transform;
		var playerGUI = Make("PlayerGUI");
		var control = Add<GameControl>(Make("GameControl"));
		control.ScoreText = Text("ScoreText", playerGUI.transform);
		control.CoinText = Text("CoinText", playerGUI.transform);
		control.DubleScoreTexture = Picture("DubleScoreTexture", false, playerGUI.transform);
		control.MagnitecTexture = Picture("MagnitecTexture", false, playerGUI.transform);
		control.SuperFoolTexture = Picture("SuperFoolTexture", false, playerGUI.transform);
		var pause = Add<PuaseMenu>(Make("PuaseMenu"));
		pause.style = new GUIStyle();
		pause.PlayerGUI = playerGUI;
		pause.PuaseBackGround = Picture("PuaseBackGround", false);
		var restart = Add<Restart>(Make("Restart"));
		restart.GMObject = pause.gameObject;
		restart.BackGroundRest = Picture("BackGroundRest", true);
		var background = Make("BackGround");
		background.AddComponent<Renderer>();
		Add<ScrolingTextuer>(background);
	}

	// A prefab: a trigger along its length, a solid floor with its top at y 0, PointInst at its far
	// end, coins in the middle lane and ahead in the right lane, and an obstacle or the finish. The
	// second, third and fourth pieces hold the power-ups in the middle lane.
	private static GameObject Ground(int index)
	{
		var ground = Prefab("Ground" + (index + 1));
		Box(ground, new Vector3(0, 2, GroundLength / 2), new Vector3(10, 6, GroundLength), true);
		Add<AutoInstGround>(ground).PointInst = Make("PointInst", ground.transform, new Vector3(0, 0, GroundLength)).transform;
		Box(Make("Floor", ground.transform), new Vector3(0, -0.5f, GroundLength / 2), new Vector3(10, 1, GroundLength), false);
		for (var n = 0; n < 3; n++)
		{
			Coin(ground, new Vector3(0, 1, 6 + 2 * n));
			Coin(ground, new Vector3(2.5f, 1, 22 + 2 * n));
		}
		if (index < ObstacleLanes.Length)
		{
			Box(Make("Obstacle", ground.transform, new Vector3(2.5f * ObstacleLanes[index], 1, 30)), default, new Vector3(2, 2, 1), true).gameObject.tag = "Dead Items";
		}
		else
		{
			Box(Make("Finish", ground.transform, new Vector3(0, 1, 35)), default, new Vector3(10, 4, 1), true).gameObject.tag = "Winner Point";
		}
		if (index >= 1 && index <= 3)
		{
			var powerUp = Make("PowerUp", ground.transform, new Vector3(0, 1, 18));
			Box(powerUp, default, new Vector3(1, 1, 1), true);
			if (index == 1)
			{
				powerUp.AddComponent<MagnitackColictet>();
			}
			else if (index == 2)
			{
				powerUp.AddComponent<DebleScore>();
			}
			else
			{
				Add<SuperFool>(powerUp);
			}
		}
		return ground;
	}

	private static void Coin(GameObject ground, Vector3 position)
	{
		var coin = Make("Coin", ground.transform, position);
		coin.tag = "Coin";
		Box(coin, default, new Vector3(1, 1, 1), true);
		coin.AddComponent<Rigidbody>().useGravity = false;
		coin.AddComponent<Magntic>();
	}

	// A prefab of a character, which stands on its spawn point; its aura is a child.
	private static GameObject Character(int number)
	{
		var character = Prefab("Player" + number);
		character.tag = "Player";
		var control = Add<PlayerControl>(character);
		control.Xforce = 10;
		control.PlayerSpeed = 10;
		control.jumpSpeed = 8;
		control.speed = 10;
		control.FoolPlayerEffect = Make("Aura", character.transform);
		control.FoolPlayerEffect.SetActive(false);
		control.FoolDestroyEffect = Prefab("EffectFool");
		control.FoolDestroyEffect.AddComponent<EffectFool>();
		var coins = Add<CoinCollect>(character);
		coins.CoinEffect = Prefab("CoinEffect");
		Add<Coin_Effect>(coins.CoinEffect);
		Box(character, default, new Vector3(1, 2, 1), false);
		character.AddComponent<Rigidbody>();
		character.AddComponent<Animator>();
		return character;
	}

	private static GameObject Make(string name, Transform parent = null, Vector3 offset = default)
	{
		var made = new GameObject(name);
		made.transform.position = (parent == null ? default : parent.position) + offset;
		made.transform.parent = parent;
		return made;
	}

	private static GameObject Prefab(string name)
	{
		var prefab = Make(name);
		prefab.isPrefab = true;
		return prefab;
	}

	private static T Add<T>(GameObject target) where T : Component, new()
	{
		var script = target.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			if (field.GetValue(script) == null && (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip)))
			{
				field.SetValue(script, Blank(field.FieldType, field.Name));
			}
		}
		return script;
	}

	private static T Blank<T>(string name) where T : UnityEngine.Object => (T)Blank(typeof(T), name);

	private static UnityEngine.Object Blank(Type type, string name)
	{
		var blank = (UnityEngine.Object)Activator.CreateInstance(type);
		blank.name = name;
		return blank;
	}

	private static GUIText Text(string name, Transform parent = null)
	{
		return Make(name, parent).AddComponent<GUIText>();
	}

	private static GameObject Picture(string name, bool active, Transform parent = null)
	{
		var picture = Make(name, parent);
		picture.AddComponent<GUITexture>().texture = Blank<Texture>(name);
		picture.SetActive(active);
		return picture;
	}

	private static Collider Box(GameObject target, Vector3 center, Vector3 size, bool trigger)
	{
		var box = target.AddComponent<Collider>();
		box.center = center;
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}
}
