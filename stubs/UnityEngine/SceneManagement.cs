// Stand-in for the Unity engine, which is not on these machines: the scene table, the scene's
// objects and scene loads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The build's scenes in build order, each a name and what builds its objects; set by the host.
		public static (string name, Action build)[] scenes = new (string, Action)[0];

		internal static int current = -1;

		internal static List<GameObject> objects = new List<GameObject>();

		private static int pending = -1;

		public static void LoadScene(int index)
		{
			pending = index;
		}

		public static void LoadScene(string name)
		{
			pending = Array.FindIndex(scenes, s => s.name == name);
		}

		// The scene's objects that are active and not prefabs.
		internal static IEnumerable<GameObject> Live() => objects.Where(o => o.live);

		// At the end of the frame, the old scene's objects and coroutines go.
		internal static void LoadPending()
		{
			if (pending < 0)
			{
				return;
			}
			objects.ForEach(o => o.destroyed = true);
			objects = new List<GameObject>();
			PlayerLoop.Forget();
			Physics.Forget();
			GUI.buttons.Clear();
			current = pending;
			pending = -1;
			scenes[current].build();
		}
	}
}
