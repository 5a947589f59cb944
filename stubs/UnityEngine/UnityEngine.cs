// A stand-in for the Unity engine, which cannot run here: only the members monta sniper's scripts call.
// It keeps the engine's state (live objects, this frame's tap and key, what GUI drew, sounds, levels)
// in static fields, for host/, which runs the frame loop, to drive and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static List<Object> destroyed = new List<Object>();

		// Copies the prefab's components, with their field values, onto a new live object.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, where Unity also takes a component; each
			// component is a shallow MemberwiseClone, so references keep pointing where the
			// prefab's did, where Unity redirects those within the copy to the copy.
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name + "(Clone)", prefab.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
			copy.tag = prefab.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = prefab.transform.localScale;
			GameObject.live.Add(copy);
			return copy;
		}

		// Taken away at the end of the frame.
		public static void Destroy(Object obj) => destroyed.Add(obj);
	}

	public class GameObject : Object
	{
		public static List<GameObject> live = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components;

		public GameObject(string name, params Component[] components)
		{
			this.name = name;
			this.components = components.ToList();
			foreach (Component component in components)
				component.gameObject = this;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}

	public class MonoBehaviour : Component { }
	public class Collider : Component { }

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
		public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
	}

	public class AudioSource : Component
	{
		public static List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}

	public class AudioClip : Object { }
	public class Texture : Object { public int width, height; }
	public class GUISkin : Object { }
	public class GUIStyle { public static GUIStyle none = new GUIStyle(); }
	public enum KeyCode { Escape }
	public enum ScaleMode { ScaleToFit }

	public class Transform
	{
		public Vector3 position, localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation;
		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
		/// <summary>
		/// Angles add up unwrapped and may pass 360, unlike Unity, whose eulerAngles stay in 0 to
		/// 360.
		/// </summary>
		public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3();
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	// A rotation kept as its Euler angles in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// A translation and a scale: every caller rotates by Quaternion.identity.
	public struct Matrix4x4
	{
		public Vector3 position, scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1f;
	}

	public static class Input
	{
		public static Vector2? tap;
		public static KeyCode? key;
		public static bool GetKeyDown(KeyCode code) => key == code;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed here; Unity reports the real screen size.
		/// </summary>
		public const int width = 480, height = 800;
	}

	public static class Application
	{
		public static bool hasQuit;
		public static string levelToLoad, openedURL;
		public static void Quit() => hasQuit = true;
		public static void LoadLevel(string name) => levelToLoad = name;
		public static void OpenURL(string url) => openedURL = url;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		/// <summary>
		/// Kept only in memory for this run, unlike Unity, which saves PlayerPrefs between runs; a
		/// missing key gives 0 in both.
		/// </summary>
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Random
	{
		public static System.Random generator = new System.Random();
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static Rect area;
		public static List<string> drawn = new List<string>();

		// True when this frame's tap, taken back through the matrix and the area's offset, falls inside the rect.
		public static bool Button(Rect position, string text)
		{
			drawn.Add("[" + text + "]");
			if (Input.tap is not Vector2 tap)
				return false;
			float x = (tap.x - matrix.position.x) / matrix.scale.x - area.x, y = (tap.y - matrix.position.y) / matrix.scale.y - area.y;
			return x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image.name);
		public static void Label(Rect position, string text) => drawn.Add(text);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => drawn.Add(image.name);
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) => GUI.area = screenRect;
		public static void EndArea() => GUI.area = new Rect();
	}
}
