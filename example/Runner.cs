// Plays the engine's part: loads the scenes, runs the frames (Awake, Start, FixedUpdate, Update,
// coroutines, LateUpdate, OnGUI) and turns typed commands into input, UI events and contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Runner
{
	/// <summary>
	/// Each behaviour is Awoken and Started at most once per scene; Load clears both sets because
	/// every object of the old scene has just been destroyed.
	/// </summary>
	static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();

	public static string scene;

	public static void Load(string scene)
	{
		Runner.scene = scene;
		// Destroying a root also destroys its children, and inactive roots are included, so
		// nothing of the old scene survives; Scenes.Build even rebuilds the camera.
		foreach (var t in Object.FindObjectsOfType<Transform>(true))
			if (t.parent == null) Object.Destroy(t.gameObject);
		awoken.Clear();
		started.Clear();
		Scenes.Build(scene);
		Console.WriteLine("scene " + scene);
		// Awake and Start run right away, so the new scene is set up before its first frame.
		Wake();
	}

	/// <summary>Awake, then Start, for each behaviour that has become active, until none is left.</summary>
	static void Wake()
	{
		bool woke = true;
		while (woke)
		{
			// Another pass follows whenever a Start ran, since Start may activate objects or
			// enable behaviours: if A's Start activates B, pass two wakes and starts B and pass
			// three, finding nothing, ends the loop. Awake needs only an active object, while
			// Start also needs the behaviour enabled, so a disabled one is Awoken now and Started
			// by a later Wake.
			woke = false;
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b && b.gameObject.activeInHierarchy && awoken.Add(b)) Component.Call(b, "Awake");
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b && b.enabled && b.gameObject.activeInHierarchy && started.Add(b))
				{
					Component.Call(b, "Start");
					woke = true;
				}
		}
	}

	static void Send(string message)
	{
		// Only Started behaviours get frame messages, so one enabled during Update gets no
		// LateUpdate until the next frame's Wake has Started it.
		foreach (var b in Object.FindObjectsOfType<MonoBehaviour>())
			if (b && b.enabled && b.gameObject.activeInHierarchy && started.Contains(b)) Component.Call(b, message);
	}

	public static void Frames(int count)
	{
		// The clock moves one fixed step per frame, and FixedUpdate runs exactly once per frame.
		for (int i = 0; i < count && !Application.quitting; i++)
		{
			Time.time += Time.deltaTime;
			Wake();
			Send("FixedUpdate");
			Send("Update");
			foreach (var b in Object.FindObjectsOfType<MonoBehaviour>(true)) b.RunCoroutines();
			Send("LateUpdate");
			Send("OnGUI");
			// A scene asked for during the frame loads only after OnGUI; the request is cleared
			// first, so one made by the new scene's Awake or Start waits for the next frame.
			string next = Application.loadingLevel;
			Application.loadingLevel = null;
			if (next != null) Load(next);
		}
	}

	/// <summary>The scene's object of that name, active or not.</summary>
	public static GameObject Find(string name) =>
		Object.FindObjectsOfType<Transform>(true).FirstOrDefault(t => t.name == name)?.gameObject
		?? throw new ArgumentException("no object " + name);

	/// <summary>
	/// Numbers are read with the invariant culture, so 0.5 always takes a dot. Any other type is
	/// looked up as an object name, giving the object itself or its first component of that type,
	/// which is null when it has none.
	/// </summary>
	static object Argument(Type type, string arg)
	{
		if (type == typeof(int)) return int.Parse(arg);
		if (type == typeof(float)) return float.Parse(arg, CultureInfo.InvariantCulture);
		if (type == typeof(AudioClip)) return new AudioClip { name = arg };
		var go = Find(arg);
		return type == typeof(GameObject) ? go : go.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
	}

	/// <summary>Runs one typed command; false once the program is to end.</summary>
	public static bool Command(string line)
	{
		// A run of spaces counts as one, and an empty line does nothing.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "frames":
				Frames(int.Parse(w[1]));
				Console.WriteLine("ran " + w[1] + " frames");
				break;
			case "click":
				var go = Find(w[1]);
				foreach (var c in go.GetComponents<Component>())
				{
					// Every component with a public method of that name is clicked and prints its
					// own line. Only the first parameter is filled, from the fourth word, and the
					// frame runs even when no component had the method.
					var m = c.GetType().GetMethod(w[2]);
					if (m == null) continue;
					var p = m.GetParameters();
					Component.Call(c, w[2], p.Length == 0 ? new object[0] : new[] { Argument(p[0].ParameterType, w[3]) });
					Console.WriteLine("clicked " + w[1] + " " + w[2]);
				}
				Frames(1);
				break;
			case "slide":
				var slider = Find(w[1]).GetComponent<Slider>();
				slider.value = F(2);
				slider.gameObject.SendMessage("OnValChange", slider);
				Console.WriteLine("slid " + w[1] + " to " + w[2]);
				Frames(1);
				break;
			case "key":
				var key = Enum.Parse<KeyCode>(w[1]);
				// The key is down for one frame and up for the next, so a key command runs two
				// frames.
				Input.keysDown.Add(key);
				Frames(1);
				Input.keysDown.Clear();
				Input.keysUp.Add(key);
				Frames(1);
				Input.keysUp.Clear();
				Console.WriteLine("pressed " + key);
				break;
			case "axis":
				Input.axes[w[1]] = F(2);
				Console.WriteLine("axis " + w[1] + " held at " + w[2]);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(F(1), F(2), 0);
				// Down and up last one frame, but held stays true until an up: mouse 10 20 down
				// followed by frames 5 keeps the button held for six frames.
				Input.mouseDown = w[3] == "down";
				Input.mouseUp = w[3] == "up";
				Input.mouseHeld = w[3] != "up";
				Console.WriteLine("mouse " + w[3] + " at " + Input.mousePosition);
				Frames(1);
				Input.mouseDown = Input.mouseUp = false;
				break;
			case "touch":
				var phase = Enum.Parse<TouchPhase>(w[3], true);
				var pos = new Vector2(F(1), F(2));
				Input.touches.Clear();
				Input.touches.Add(new Touch { position = pos, phase = phase });
				Input.mousePosition = pos; // as on a device, the first touch moves the mouse position
				Console.WriteLine("touch " + w[3] + " at " + pos);
				Frames(1);
				Input.touches.Clear();
				// A touch that has not ended stays on as Stationary, so later frames still see the
				// finger down.
				if (phase != TouchPhase.Ended) Input.touches.Add(new Touch { position = pos, phase = TouchPhase.Stationary });
				break;
			case "hit":
			case "enter":
				Contact(w[0] == "hit", Find(w[1]), Find(w[2]));
				Frames(1);
				break;
			case "ground":
				var ground = w[2] == "none" ? null : Find(w[2]).GetComponent<Collider>();
				// A wheel is picked by its own name or as a child of the named object; the word
				// none lifts it off the ground.
				foreach (var wheel in Object.FindObjectsOfType<WheelCollider>(true).Where(x => x.name == w[1] || x.transform.parent == Find(w[1]).transform))
					wheel.ground = ground;
				Console.WriteLine("wheels of " + w[1] + " on " + w[2]);
				break;
			case "show":
				Console.WriteLine(Show(Find(line.Trim().Substring(5)))); // a name may hold a space: Main Camera
				break;
			case "prefs":
				foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key)) Console.WriteLine(p.Key + " = " + p.Value);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
		if (Application.quitting) Console.WriteLine("quit");
		return !Application.quitting;
	}

	/// <summary>a and b touch (collision or trigger), when both are active with an enabled collider.</summary>
	static void Contact(bool collision, GameObject a, GameObject b)
	{
		// Only each object's first Collider counts.
		Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
		if (!a.activeInHierarchy || !b.activeInHierarchy || !ca || !cb || !ca.enabled || !cb.enabled)
		{
			Console.WriteLine("no contact between " + a.name + " and " + b.name);
			return;
		}
		Console.WriteLine((collision ? "hit " : "entered ") + a.name + " with " + b.name);
		if (collision)
		{
			// Each side gets the other's object and collider, so both scripts react.
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, collider = cb, contacts = new[] { new ContactPoint { otherCollider = cb } } });
			b.SendMessage("OnCollisionEnter", new Collision { gameObject = a, collider = ca, contacts = new[] { new ContactPoint { otherCollider = ca } } });
		}
		else
		{
			a.SendMessage("OnTriggerEnter", cb);
			b.SendMessage("OnTriggerEnter", ca);
		}
	}

	public static string Show(GameObject go)
	{
		var s = go.name + ": active " + go.activeInHierarchy + " (self " + go.activeSelf + "), position " + go.transform.position + ", rotation " + go.transform.eulerAngles;
		if (go.GetComponent<Text>() is Text text) s += ", text \"" + text.text + "\"";
		if (go.GetComponent<Image>() is Image image) s += ", image " + (image.enabled ? "on" : "off") + " " + image.sprite?.name + " " + image.color;
		if (go.GetComponent<Slider>() is Slider slider) s += ", slider " + slider.value;
		return s;
	}
}
