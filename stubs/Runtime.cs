// Stand-in for Unity's runtime services (UnityEngine): time, input, screen, application, player
// prefs and the log. Input is state that the example sets; scene loads wait for the example.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The example's frame step, in seconds of unscaled time.</summary>
		public static float step = 0.02f;
		public static float timeScale = 1f;
		/// <summary>Scaled game time, moved on by the example each frame.</summary>
		public static float time;
		public static float deltaTime => step * timeScale;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>Mouse button 0 this frame: pressed, held, released.</summary>
		public static bool mouseDown, mouseHeld, mouseUp;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, Android = 11 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.OSXEditor;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>The scene asked for, loaded by the example after the frame.</summary>
		public static string loadingLevel;
		public static bool quitting;

		public static void LoadLevel(string name) => loadingLevel = name;
		/// <summary>Ends the game; like the engine on quit, it writes the player prefs first.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			quitting = true;
		}
		public static void OpenURL(string url) => Debug.Log("open URL " + url);
	}

	/// <summary>Integers by key; Save writes them to a file that Load reads back at the next start.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		static PlayerPrefs() => Load(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");

		public static void Load(string path)
		{
			file = path;
			ints.Clear();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Select(l => l.Split('=')))
					ints[line[0]] = int.Parse(line[1]);
		}

		public static IReadOnlyDictionary<string, int> All => ints;
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void Save() => File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
