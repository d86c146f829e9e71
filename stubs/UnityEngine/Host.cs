// Host-side members of the engine stand-in: what the program playing Unity's part calls to start a scene,
// step frames and time, set input, register assets, and learn what the code played, drew, logged as errors,
// or asked for (quit, another level).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<Exception> errors = new List<Exception>();
		public static readonly List<string> played = new List<string>();
		public static Action<string> loadLevel;

		public static IList<Exception> Errors { get { return errors; } }
		public static bool QuitRequested { get { return Application.quitting; } }
		public static IList<KeyValuePair<Color, Vector3>> Drawn { get { return GL.drawn; } }
		public static Material Pass { get { return GL.pass; } }

		public static void NewScene()
		{
			Scene.Clear();
			Scene.objects.Clear();
			Resources.assets.Clear();
			errors.Clear();
			played.Clear();
			Input.keysDown.Clear();
			Input.mouseHeld = Input.mouseWasHeld = false;
			Application.quitting = false;
			Application.levelToLoad = null;
		}

		public static void Step(float seconds = 0.02f)
		{
			Scene.Step(seconds);
			Input.keysDown.Clear();
			Input.mouseWasHeld = Input.mouseHeld;
			string level = Application.levelToLoad;
			Application.levelToLoad = null;
			if (level != null) {
				Scene.Clear();
				if (loadLevel != null)
					loadLevel(level);
			}
		}

		public static void Wait(float seconds)
		{
			for (; seconds > 1e-4f; seconds -= 0.05f)
				Step(Math.Min(seconds, 0.05f));
		}

		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		public static void Mouse(Vector3 position, bool held)
		{
			Input.mousePosition = position;
			Input.mouseHeld = held;
		}

		public static void Register(string path, Object asset) { Resources.assets[path] = asset; }

		public static GameObject Prefab(string path)
		{
			var go = new GameObject(path.Substring(path.LastIndexOf('/') + 1)) { asset = true };
			Register(path, go);
			return go;
		}

		public static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

		public static List<T> Components<T>(bool includeInactive = false) where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in Scene.objects.ToArray())
				if (includeInactive ? go.inScene : go.alive)
					foreach (Component c in go.components)
						if (c is T && !c.destroyed)
							found.Add((T)c);
			return found;
		}

		public static IList<string> Triggers(Animator animator) { return animator.triggers; }
		public static Vector3[] Positions(LineRenderer line) { return line.positions; }

		internal static void Played(AudioClip clip)
		{
			if (clip == null)
				return;
			played.Add(clip.name);
			Console.WriteLine("[audio] " + clip.name);
		}
	}
}
