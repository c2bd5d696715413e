// Stand-in for the Unity engine, which is not on these machines: time, the screen and the
// player's input, all set by the host for each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// The frame's step times timeScale.
		public static float deltaTime;

		// The steps added up.
		public static float time;

		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width;

		public static int height;

		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static Vector3 acceleration;

		// The keys down this frame; the host presses a key for one frame, so it is held and
		// pressed alike.
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => keys.Contains(key);

		public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name, true));

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		public static bool GetKeyDown(string name) => GetKey(name);
	}

	// Positions are in pixels, from the screen's lower left corner.
	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;

		public int fingerId;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public enum KeyCode
	{
		None,
		Space,
		A,
		D,
		R,
	}
}
