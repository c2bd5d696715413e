// Stand-in for the Unity engine, which is not on these machines: scene loads, links, quitting,
// the log and the saved preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		// Read by the host, which then stops.
		public static bool quitRequested;

		public static int loadedLevel => SceneManager.current;

		// The scene loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		// Prints the address and opens nothing.
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Ints and strings in memory; with a file, read from it at start and written on each change.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		private static string file;

		// Called by the host; null keeps the preferences in memory only.
		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path))
			{
				foreach (var parts in File.ReadAllLines(path).Select(line => line.Split('\t')).Where(parts => parts.Length == 3))
				{
					values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
				}
			}
		}

		public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;

		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		private static void Set(string key, object value)
		{
			if (!value.Equals(values.GetValueOrDefault(key)))
			{
				values[key] = value;
				Save();
			}
		}

		private static void Save()
		{
			if (file != null)
			{
				File.WriteAllLines(file, values.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));
			}
		}
	}
}
