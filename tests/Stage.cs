/*
 * Base for test fixtures: the constructor resets the scene and PlayerPrefs, and Dispose fails the
 * test if Host has collected errors. Helpers build GameObjects, wire UIButton clicks to a named
 * method on a target, set fields by reflection, and advance frames or time through the static
 * Host, which is why parallel test runs are turned off.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test's stage: an empty scene and empty PlayerPrefs, the objects a job's prefab would hold, and the user's
// part (clicks, drops, time). A script's exception in any frame fails the test.
public abstract class Stage : IDisposable
{
	protected Stage()
	{
		Host.NewScene();
		PlayerPrefs.DeleteAll();
	}

	public virtual void Dispose() { Assert.Empty(Host.Errors); }

	protected static GameObject Make(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		return go;
	}

	protected static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	protected static AudioClip Clip(string name) { return Host.Clip(name, 1f); }

	protected static UIButton Button(string name, GameObject parent, MonoBehaviour target, string method, Object arg = null)
	{
		GameObject go = Make(name, parent);
		Add<UISprite>(go).spriteName = name;
		UIButton button = Add<UIButton>(go);
		var del = new EventDelegate(target, method);
		if (arg != null)
			del.parameters[0].obj = arg;
		button.onClick.Add(del);
		return button;
	}

	protected static void Set(object target, string field, object value)
	{
		// Only instance fields declared on the runtime type or public ones inherited are found; an
		// unknown name is skipped without error.
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (f != null)
			f.SetValue(target, value);
	}

	protected static void Click(Component c) { UIHost.Click(c.gameObject); }

	protected static void Frame(int count = 1)
	{
		for (int i = 0; i < count; i++)
			Host.Step();
	}

	protected static void Wait(float seconds) { Host.Wait(seconds); }

	/// <summary>
	/// With nothing played yet, the index is -1 and the lookup fails.
	/// </summary>
	protected static string LastPlayed { get { return Host.played[Host.played.Count - 1]; } }
}
