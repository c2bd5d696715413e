// Stand-in for the Unity engine, which is not on these machines: one frame of the game, which the
// host calls, sending each message by name to the scene's active scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float FrameTime = 1 / 60f;

		internal static readonly List<Object> destroys = new List<Object>();

		private static readonly List<Routine> routines = new List<Routine>();

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Awake and Start once each, then FixedUpdate and physics (while time runs), Update,
		// coroutines, OnGUI, and last the pending destroys and scene load.
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in Scripts(0))
			{
				script.stage = 1;
				Send(script, "Awake");
			}
			foreach (var script in Scripts(1))
			{
				script.stage = 2;
				Send(script, "Start");
			}
			if (Time.timeScale > 0)
			{
				Call("FixedUpdate");
				Physics.Step();
			}
			Call("Update");
			foreach (var routine in routines.ToList())
			{
				if (Time.time >= routine.resumeAt && routines.Contains(routine) && !Step(routine))
				{
					routines.Remove(routine);
				}
			}
			GUI.buttons.Clear();
			Call("OnGUI");
			GUI.click = null;
			foreach (var target in destroys.ToList())
			{
				Remove(target);
			}
			destroys.Clear();
			SceneManager.LoadPending();
		}

		internal static void Start(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (Step(routine))
			{
				routines.Add(routine);
			}
		}

		internal static void Forget()
		{
			routines.Clear();
			destroys.Clear();
		}

		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
			{
				Send(script, message, argument);
			}
		}

		private static IEnumerable<MonoBehaviour> Scripts(int stage)
		{
			return Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.stage == stage);
		}

		private static void Call(string message)
		{
			foreach (var script in Scripts(2))
			{
				if (script.gameObject.live)
				{
					Send(script, message);
				}
			}
		}

		// Found by name, public or private, as the engine does; an exception is printed and the
		// frame goes on.
		private static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			var key = (script.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
			{
				messages[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try
			{
				method?.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}

		private static bool Step(Routine routine)
		{
			try
			{
				if (!routine.steps.MoveNext())
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return false;
			}
			routine.resumeAt = Time.time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		}

		// A destroyed object goes with its children, and its scripts' coroutines end.
		private static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is Component component)
			{
				component.gameObject.components.Remove(component);
				routines.RemoveAll(r => r.owner == component);
				return;
			}
			var gone = (GameObject)target;
			gone.transform.parent = null;
			foreach (var child in gone.transform.children.ToList())
			{
				Remove(child.gameObject);
			}
			SceneManager.objects.Remove(gone);
			routines.RemoveAll(r => r.owner.gameObject == gone);
		}

		private class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator steps;

			public float resumeAt;
		}
	}
}
