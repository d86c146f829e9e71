// Stand-in for the Unity engine: time, input, screen, application, logging, player prefs, resources,
// audio, camera, GL and the components that only hold state (no renderer, no physics, no sound device).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Scene.time; } }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None, Space, Escape, Alpha1, Alpha2, Alpha3, A, D, E, Q, S, W }

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseWasHeld;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(name.Length == 1 && char.IsDigit(name[0]) ? KeyCode.Alpha1 + (name[0] - '1') : Enum.Parse<KeyCode>(name, true)); }
		/// <summary>
		/// Only the left button, index 0, is tracked in this stub; Unity also reports buttons 1 and
		/// 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !mouseWasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && mouseWasHeld; }
		public static bool GetButton(string name) { return name == "Fire1" && GetMouseButton(0); }
		public static bool GetButtonDown(string name) { return name == "Fire1" && GetMouseButtonDown(0); }
		public static bool GetButtonUp(string name) { return name == "Fire1" && GetMouseButtonUp(0); }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool fullScreen;
	}

	public enum CursorMode { Auto }

	public static class Cursor
	{
		public static bool visible = true;
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) {}
	}

	public static class Application
	{
		public static string dataPath = "";
		internal static string levelToLoad;
		internal static bool quitting;

		/// <summary>
		/// Only records the name here, whereas Unity's LoadLevel replaces the scene; likewise Quit
		/// below only sets a flag, where Unity closes the player.
		/// </summary>
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { quitting = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }

		public static void LogException(Exception e)
		{
			Host.errors.Add(e);
			Console.WriteLine(e);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory for this process only; Unity's PlayerPrefs are saved and survive
		/// between runs.
		/// </summary>
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return store.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return store.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static string GetString(string key) { object v; return store.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static void DeleteAll() { store.Clear(); }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type type)
		{
			Object found;
			if (assets.TryGetValue(path, out found) && found is GameObject && typeof(Component).IsAssignableFrom(type))
				return ((GameObject)found).GetComponent(type);
			if (found != null && type.IsInstanceOfType(found))
				return found;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// Any unknown path yields a new named clip or texture in this stub, whereas Unity
			// returns null when no asset exists there.
			if (type == typeof(AudioClip))
				return new AudioClip { name = name };
			if (type == typeof(Texture) || type == typeof(Texture2D))
				return new Texture2D { name = name };
			return null;
		}

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForFixedUpdate {}

	public class AsyncOperation {}

	public enum AudioType { MPEG }

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		static readonly List<AudioSource> playing = new List<AudioSource>();
		AudioClip m_Clip;
		public float volume = 1f;
		public bool mute;
		[NonSerialized] bool paused;
		[NonSerialized] float m_Time;

		public AudioClip clip
		{
			get { return m_Clip; }
			set {
				if (value != m_Clip)
					Stop();
				m_Clip = value;
			}
		}

		public float time { get { return m_Time; } set { m_Time = value; } }
		public bool isPlaying { get { return playing.Contains(this) && !paused; } }

		public void Play()
		{
			if (paused) {
				paused = false;
				return;
			}
			if (playing.Contains(this))
				m_Time = 0;
			Start(m_Clip);
		}

		public void PlayOneShot(AudioClip oneShot) { Host.Played(oneShot); }

		public void Stop()
		{
			playing.Remove(this);
			paused = false;
			m_Time = 0;
		}

		public void Pause() { paused = playing.Contains(this); }

		void Start(AudioClip c)
		{
			if (c == null)
				return;
			if (!playing.Contains(this))
				playing.Add(this);
			Host.Played(c);
		}

		internal static void Advance(float dt)
		{
			foreach (AudioSource s in playing.ToArray()) {
				if (s.paused || s.destroyed) {
					if (s.destroyed)
						playing.Remove(s);
					continue;
				}
				s.m_Time += dt;
				if (s.m_Time >= s.m_Clip.length)
					s.Stop();
			}
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		[NonSerialized] internal List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class LineRenderer : Component
	{
		internal Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider {}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 angularVelocity;
		public bool useGravity = true;

		/// <summary>
		/// Adds the torque straight to angularVelocity whatever the mode, mass or inertia; Unity
		/// scales it by inertia and, for ForceMode.Force, by the time step.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += torque; }
	}

	public class Camera : Behaviour
	{
		internal static List<Camera> all = new List<Camera>();

		public Camera() { all.Add(this); }

		public static Camera main
		{
			get {
				all.RemoveAll(c => c.destroyed);
				foreach (Camera c in all)
					if (c.enabled && c.gameObject.alive && c.gameObject.tag == "MainCamera")
						return c;
				return null;
			}
		}

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z); }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Returns a shader for any name here; Unity returns null when no shader of that name
		/// exists.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
		public bool SetPass(int pass) { GL.pass = this; return true; }
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public static class GL
	{
		public const int QUADS = 7;
		internal static List<KeyValuePair<UnityEngine.Color, Vector3>> drawn = new List<KeyValuePair<UnityEngine.Color, Vector3>>();
		static UnityEngine.Color current = UnityEngine.Color.white;
		internal static Material pass;

		/// <summary>
		/// The matrix and viewport calls, Begin and End do nothing in this stub; Vertex3 only
		/// records each vertex with the current colour, and nothing is drawn.
		/// </summary>
		public static void PushMatrix() {}
		public static void PopMatrix() {}
		public static void LoadPixelMatrix() {}
		public static void Viewport(Rect pixelRect) {}
		public static void Begin(int mode) {}
		public static void End() {}
		public static void Color(UnityEngine.Color c) { current = c; }
		public static void Vertex3(float x, float y, float z) { drawn.Add(new KeyValuePair<UnityEngine.Color, Vector3>(current, new Vector3(x, y, z))); }
	}
}

// Loading a clip from a file: the request reads the MP3's length (NLayer); no sound is decoded for playing.
namespace UnityEngine.Networking
{
	public class UnityWebRequest
	{
		internal string uri;
		internal AudioClip clip;
		public string error;

		public AsyncOperation SendWebRequest()
		{
			string path = uri.StartsWith("file://") ? uri.Substring(7) : uri;
			try {
				using (var mp3 = new NLayer.MpegFile(path))
					clip = new AudioClip { name = System.IO.Path.GetFileNameWithoutExtension(path), length = (float)mp3.Duration.TotalSeconds };
			} catch (Exception e) {
				error = e.Message;
			}
			return new AsyncOperation();
		}

		public void Dispose() { clip = null; }
	}

	public static class UnityWebRequestMultimedia
	{
		public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) { return new UnityWebRequest { uri = uri }; }
	}

	public static class DownloadHandlerAudioClip
	{
		public static AudioClip GetContent(UnityWebRequest request) { return request.clip; }
	}
}

// Namespaces that scripts import and use nothing from.
namespace UnityEngine.UI { class Namespace {} }
namespace UnityEngine.EventSystems { class Namespace {} }
