// Stand-in for the Unity engine: only the members that src/ calls, plus Frame and Input's Press and
// Tap, which do the host's part (loading a scene, running a frame, one frame's input). There is no
// renderer: the screen is blank, and a frame's time is fixed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static implicit operator bool(Object obj) => obj is not null;

		// Only textures are destroyed by src/, and they hold no engine memory here.
		public static void Destroy(Object obj) { }

		/// <summary>The active objects of the scene and their components, of type T.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object =>
			GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) { }

		/// <summary>A prefab, loaded from Resources, is not part of the scene.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				scene.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Frame.Call(component, "Awake");
			return component;
		}

		/// <summary>Finds an active object by name, or by a "Parent/Child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return scene.FirstOrDefault(o => o.activeInHierarchy && IsAt(o.transform, path, path.Length - 1));
		}

		private static bool IsAt(Transform t, string[] path, int i) =>
			t != null && t.gameObject.name == path[i] && (i == 0 || IsAt(t.parent, path, i - 1));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 position { get; set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Frame.Step(routine);
	}

	/// <summary>The host's part: loads a scene and runs its frames.</summary>
	public static class Frame
	{
		private static readonly List<IEnumerator> endOfFrame = new List<IEnumerator>();

		/// <summary>Raised with the scene's name once it is loaded and empty, for the host to fill.</summary>
		public static event Action<string> SceneLoaded;

		public static void Load(string scene)
		{
			GameObject.scene.Clear();
			endOfFrame.Clear();
			Application.pendingLevel = null;
			Application.quit = false;
			Application.loadedLevelName = scene;
			SceneLoaded?.Invoke(scene);
		}

		/// <summary>Runs one frame: Start where it has not run, Update, the end of the frame and a
		/// requested scene change. Returns false once the game has quit.</summary>
		public static bool Run()
		{
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}

			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");

			IEnumerator[] waiting = endOfFrame.ToArray();
			endOfFrame.Clear();
			foreach (IEnumerator routine in waiting)
				Step(routine);

			Input.Clear();
			if (Application.quit)
				return false;
			if (Application.pendingLevel != null)
				Load(Application.pendingLevel);
			return true;
		}

		// Every yield waits for the end of the frame.
		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				endOfFrame.Add(routine);
		}

		internal static void Call(object target, string method) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public enum RuntimePlatform { Android, WindowsEditor }

	public static class Application
	{
		internal static string pendingLevel;
		internal static bool quit;

		/// <summary>Set by the host; Android unless it says otherwise.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static string loadedLevelName { get; internal set; }
		public static string temporaryCachePath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Game")).FullName;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			pendingLevel = name;
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quit = true;
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		// Kept in memory only.
		public static void Save() { }
		public static void DeleteAll() => prefs.Clear();
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		private static KeyCode key;
		private static Touch? touch;

		/// <summary>The host presses a key for this frame.</summary>
		public static void Press(KeyCode keyCode) => key = keyCode;

		/// <summary>The host taps the screen for this frame, which is also a click of the left mouse button.</summary>
		public static void Tap(float x, float y) => touch = new Touch { position = new Vector2(x, y), phase = TouchPhase.Began };

		internal static void Clear()
		{
			key = KeyCode.None;
			touch = null;
		}

		public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
		public static bool GetMouseButtonDown(int button) => button == 0 && touch != null;
		public static Vector3 mousePosition => touch?.position ?? default;
		public static int touchCount => touch == null ? 0 : 1;
		public static Touch GetTouch(int index) => touch.Value;
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public static class Screen
	{
		public static int width => 246;
		public static int height => 496;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public class Material
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material { get; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class Camera : Component
	{
		public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault();

		// The world is laid out in screen points.
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; }
	}

	public static class Physics2D
	{
		/// <summary>The first active box, centred on its object's position, that holds the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point) => Object.FindObjectsOfType<BoxCollider2D>().FirstOrDefault(box =>
			Math.Abs(point.x - box.transform.position.x) <= box.size.x / 2 && Math.Abs(point.y - box.transform.position.y) <= box.size.y / 2);
	}

	public class WaitForEndOfFrame { }

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; internal set; }
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		private readonly PngBuilder image;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			image = PngBuilder.Create(width, height, false);
		}

		internal Texture2D(Png png)
		{
			width = png.Width;
			height = png.Height;
			image = PngBuilder.FromPng(png);
		}

		public int width { get; }
		public int height { get; }

		/// <summary>Reads the stand-in's screen, which is blank (black).</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < source.height; y++)
				for (int x = 0; x < source.width; x++)
					image.SetPixel(0, 0, 0, destX + x, destY + y);
		}

		public void Apply() { }

		public byte[] EncodeToPNG() => image.Save();
	}

	/// <summary>Reads the Resources folder copied beside the build: .txt is a TextAsset, .png a Sprite,
	/// or, where a GameObject is asked for, a prefab with that sprite on a SpriteRenderer.</summary>
	public static class Resources
	{
		private static readonly string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

		public static Object Load(string path) => Load<Object>(path);

		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(root, path);
			if (File.Exists(file + ".txt"))
				return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") } as T;
			if (!File.Exists(file + ".png"))
				return null;
			var sprite = new Sprite { name = Path.GetFileName(path), texture = new Texture2D(Png.Open(file + ".png")) };
			if (!typeof(T).IsAssignableFrom(typeof(GameObject)))
				return sprite as T;
			var prefab = new GameObject(sprite.name, false);
			prefab.AddComponent<SpriteRenderer>().sprite = sprite;
			return prefab as T;
		}

		public static T[] LoadAll<T>(string path) where T : Object =>
			Directory.GetFiles(Path.Combine(root, path)).Order(StringComparer.Ordinal)
				.Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)))).ToArray();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}
}
