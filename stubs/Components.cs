// Stand-in for Unity's built-in components and assets (UnityEngine): colliders and contacts that
// the example reports, the character mover, wheels, camera, audio, animation and immediate GUI.
// Nothing is simulated or drawn beyond what each member says.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
	}

	public class BoxCollider : Collider { }
	public class MeshCollider : Collider { }
	public class Rigidbody : Component { }

	public class CharacterController : Collider
	{
		/// <summary>Moves by speed times the frame's time, while enabled.</summary>
		public bool SimpleMove(Vector3 speed)
		{
			if (enabled) transform.position = transform.position + speed * Time.deltaTime;
			return enabled;
		}
	}

	public struct WheelHit
	{
		public Collider collider;
	}

	public class WheelCollider : Collider
	{
		/// <summary>What the wheel rests on, set by the example; null in the air.</summary>
		public Collider ground;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { collider = ground };
			return ground;
		}
	}

	public struct ContactPoint
	{
		public Collider otherCollider;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit { }

	public class Camera : Behaviour
	{
		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position, direction = transform.forward };
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object { }

	public static class GUI
	{
		public static Color color;
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour { }

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only named in a using; the scripts load scenes through Application.LoadLevel.</summary>
	public static class SceneManager { }
}
