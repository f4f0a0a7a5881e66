using System;
using System.IO;
using UnityEngine;

// The engine stand-in keeps static state: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the example on a fresh engine state and captures what it prints.</summary>
static class Play
{
	public static StringWriter Out;
	public static string PrefsFile;

	public static void Start(string scene, params (string key, int value)[] prefs)
	{
		Console.SetOut(Out = new StringWriter());
		PlayerPrefs.Load(PrefsFile = Path.GetTempFileName());
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		Screen.width = 960;
		Screen.height = 640;
		Time.timeScale = 1;
		Time.time = 0;
		Input.axes.Clear();
		Input.touches.Clear();
		Input.mouseDown = Input.mouseHeld = Input.mouseUp = false;
		Application.loadingLevel = null;
		Application.quitting = false;
		Application.platform = RuntimePlatform.OSXEditor;
		Runner.Load(scene);
	}

	/// <summary>Loads the scene again on the touch platform (scripts read the platform at their start).</summary>
	public static void Touch()
	{
		Application.platform = RuntimePlatform.Android;
		Runner.Load(Runner.scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) Runner.Command(c);
	}

	public static GameObject Obj(string name) => Runner.Find(name);
	public static T Get<T>(string name) => Runner.Find(name).GetComponent<T>();
	public static string Text => Get<UnityEngine.UI.Text>("ObjectiveText").text;
}
