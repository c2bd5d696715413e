// Stand-in for the Unity engine, which is not on these machines: nothing is drawn or played. GUI
// buttons are recorded for the host to show and click, sounds are printed, and textures, the
// animator's bools and the material's offset are held.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("Sound: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		private Dictionary<string, bool> bools;

		public void SetBool(string name, bool value)
		{
			bools ??= new Dictionary<string, bool>();
			bools[name] = value;
		}

		public bool GetBool(string name) => bools?.GetValueOrDefault(name) ?? false;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUITexture : Component
	{
		public Texture texture;

		// In screen space, from the lower left corner, as touches are.
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
		public GUIStyle button;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		// The buttons drawn this frame, by their content's name, in GUI space (from the upper left).
		public static readonly List<(string name, Rect rect)> buttons = new List<(string name, Rect rect)>();

		// Set by the host for one frame; the first button drawn over it is pressed.
		public static Vector2? click;

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image.name);
		}

		public static bool Button(Rect position, string text)
		{
			buttons.Add((text, position));
			if (click is Vector2 point && position.Contains(point))
			{
				click = null;
				return true;
			}
			return false;
		}
	}
}
