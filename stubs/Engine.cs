// Stand-in for the Unity engine (UnityEngine): the scene, GameObjects, components, the transform
// hierarchy and coroutines. Not Unity: only the members the game's scripts call, plus the few the
// example uses to play the engine's part. Nothing is rendered and no physics runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// Destroy takes effect at once in this stub: the object leaves the scene and becomes false
		/// immediately. Unity keeps it until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				for (int i = go.transform.childCount - 1; i >= 0; i--) Destroy(go.transform.GetChild(i).gameObject);
				go.transform.SetParent(null);
				GameObject.scene.Remove(go);
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		/// <summary>Components of type T on the scene's objects, active ones only unless asked.</summary>
		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Component =>
			GameObject.scene.ToArray().Where(g => includeInactive || g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		/// <summary>
		/// Any string is taken as a tag in this stub, unlike Unity, which throws when the tag is
		/// not defined.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		/// <summary>Calls the named method, whatever its access, on each component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component takes is dropped silently here, while Unity by default
			// logs an error when SendMessage has no receiver.
			foreach (var c in GetComponents<Component>())
				Component.Call(c, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>Calls c's method of that name taking these arguments, when it has one.</summary>
		public static void Call(Component c, string methodName, params object[] args)
		{
			var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		readonly List<(IEnumerator routine, float until, string name)> routines = new List<(IEnumerator, float, string)>();

		public static void print(object message) => Debug.Log(message);

		public void StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);

		void StartCoroutine(IEnumerator routine, string name)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), name));
		}

		public void StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null), methodName);

		/// <summary>Stops the coroutines started by that method's name.</summary>
		public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.name == methodName);

		/// <summary>Moves on each coroutine whose wait is over (game time); an inactive object's stop.</summary>
		public void RunCoroutines()
		{
			if (!gameObject.activeInHierarchy) { routines.Clear(); return; }
			foreach (var r in routines.ToArray())
				if (Time.time + 1e-4f >= r.until)
				{
					routines.Remove(r);
					StartCoroutine(r.routine, r.name);
				}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// Parent scale is left out of the position in this stub, unlike Unity, where a
			// parent's localScale also scales its children's offsets.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Transform parent { get => parentTransform; set => SetParent(value); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public int GetSiblingIndex() => parent == null ? GameObject.scene.IndexOf(gameObject) : parent.children.IndexOf(this);

		/// <summary>Moves under p, keeping the world position and rotation.</summary>
		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = MathF.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, flat) * 180f / Mathf.PI, Mathf.Atan2(d.x, d.z) * 180f / Mathf.PI, 0);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
