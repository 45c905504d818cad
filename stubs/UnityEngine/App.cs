// A stand-in for the Unity engine: the application, saved preferences and input. The host sets
// the input state before each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel => 0;

		// At the end of the frame the scene is unloaded and the host's scene builder runs again.
		public static void LoadLevel(int level) => Host.reload = true;
	}

	// Kept in a KEY=value text file: playerprefs.txt in the working directory, or the file that
	// the environment variable PLAYERPREFS names. A missing key reads 0.
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			var path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
			if (path != loadedPath)
			{
				loadedPath = path;
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						var kv = line.Split('=');
						if (kv.Length == 2 && int.TryParse(kv[1], out var v)) values[kv[0]] = v;
					}
			}
			return values;
		}

		public static int GetInt(string key) => Values().TryGetValue(key, out var v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			var all = Values();
			if (all.TryGetValue(key, out var old) && old == value) return;
			all[key] = value;
			File.WriteAllLines(loadedPath, all.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		// Host side: the keys held, the mouse button and the touches for the coming frame.
		public static readonly HashSet<string> keys = new HashSet<string>();
		static readonly HashSet<string> lastKeys = new HashSet<string>();
		public static bool mouse;
		public static Vector3 mousePosition { get; set; }
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKey(string name) => keys.Contains(name);
		public static bool GetKeyDown(string name) => keys.Contains(name) && !lastKeys.Contains(name);
		public static bool GetMouseButton(int button) => button == 0 && mouse;
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];

		internal static void EndFrame()
		{
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
		}
	}
}
