using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

// The start: plays Unity's part for the e-book. It opens the title scene, runs the frame loop, and reads
// commands from standard input:
//   <object> <method> [argument]   tap the shown button or toggle wired to that handler, or send the message
//   drop <item> <zone>             drag an item onto a drop zone
//   drag <x1> <y1> <x2> <y2>       press the mouse at one point, move it to the other, release it
//   slide <bar> <value>            press on a progress bar or slider, drag it to a value from 0 to 1, release
//   type <label> <text>            type into the input that writes that label
//   key <KeyCode>                  press a key for one frame
//   open <prefab>                  show a prefab that no code loads by path: an activity, or a page in the book
//   wait <seconds>                 let time pass
//   quit
// A name may be name#n, the n-th object of that name. It prints what the code logs and plays, and how many
// points the drawing hands to GL when that changes.
public static class Program
{
	/// <summary>
	/// This is the point count last printed; a line is printed only when the count changes.
	/// </summary>
	static int drawn;

	public static void Main()
	{
		Scenes.Start();
		// One frame runs before the first command, so the title scene has started.
		Host.Step();
		string line;
		// Input ends at the end of the stream, at a line "quit", or when the program asks to quit.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "quit")
				break;
			Act(line);
		}
	}

	// One line of the user's: a command, as above.
	public static void Act(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are skipped without an echo.
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		Console.WriteLine("> " + line);
		switch (words[0]) {
		case "wait":
			Host.Wait(float.Parse(words[1]));
			// This returns before the frame step below, so wait adds no extra frame and prints no
			// point count.
			return;
		case "key":
			Host.Key(Enum.Parse<KeyCode>(words[1], true));
			break;
		case "drop":
			// Both names are looked up before either is checked, so each missing one is reported.
			GameObject item = Find(words[1]), zone = Find(words[2]);
			if (item != null && zone != null)
				UIHost.Drop(item, zone);
			break;
		case "drag":
			Drag(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0), new Vector3(float.Parse(words[3]), float.Parse(words[4]), 0));
			break;
		case "slide":
			GameObject bar = Find(words[1]);
			if (bar == null)
				break;
			// The mouse stays down while the value changes and for one frame, so the bar sees a
			// drag.
			Host.Mouse(Input.mousePosition, true);
			bar.GetComponent<UIProgressBar>().value = float.Parse(words[2]);
			Host.Step();
			Host.Mouse(Input.mousePosition, false);
			break;
		case "type":
			GameObject label = Find(words[1]);
			// The words after the label are joined with single spaces, so runs of spaces collapse;
			// with no words, an empty string is typed.
			if (label != null)
				UIHost.Type(label.GetComponentInParent<UIInput>(), words.Length > 2 ? string.Join(" ", words, 2, words.Length - 2) : "");
			break;
		case "open":
			Open(words[1]);
			break;
		default:
			GameObject go = Find(words[0]);
			// A bare object name with no method does nothing.
			if (go != null && words.Length > 1)
				Tap(go, words[1], words.Length > 2 ? Argument(words[2]) : null);
			break;
		}
		Host.Step();
		if (Host.Drawn.Count != drawn)
			Console.WriteLine("[drawn] " + (drawn = Host.Drawn.Count) + " points");
	}

	static void Drag(Vector3 from, Vector3 to)
	{
		Host.Mouse(from, true);
		Host.Step();
		// The drag makes four moves at quarter steps, each with a frame. Going from (0,0) to
		// (100,0), for example, passes x = 25, 50, 75 and 100.
		for (int i = 1; i <= 4; i++) {
			Host.Mouse(Vector3.Lerp(from, to, i / 4f), true);
			Host.Step();
		}
		Host.Mouse(to, false);
	}

	// A prefab that the example registers for a class no code loads by path: an activity shows where a page
	// shows its activities; a page script shows in the book as a page.
	public static GameObject Open(string name)
	{
		Object activity = Resources.Load("Activity/prefabs/" + name), page = Resources.Load("ebook/Pages/" + name);
		// An activity of that name wins over a page of the same name.
		if (activity != null)
			return (GameObject)Object.Instantiate(activity, new Vector3(0, -15, 100), Quaternion.identity);
		if (page == null) {
			Console.WriteLine("no prefab " + name);
			return null;
		}
		var go = (GameObject)Object.Instantiate(page);
		// The page is parented under ModelPivot keeping its local position, not its world one.
		go.transform.SetParent(GameObject.Find("ModelPivot").transform, false);
		return go;
	}

	// The n-th shown object of that name (name#n), or of that name's clone.
	static GameObject Lookup(string name)
	{
		string[] parts = name.Split('#');
		// "item#2" is the second match and no # means the first; a number past the count gives
		// null.
		int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
		var named = Host.Components<Transform>().FindAll(t => t.name == parts[0]);
		// The clone name is tried only when no object has the plain name.
		if (named.Count == 0)
			named = Host.Components<Transform>().FindAll(t => t.name == parts[0] + "(Clone)");
		return n <= named.Count ? named[n - 1].gameObject : null;
	}

	static GameObject Find(string name)
	{
		GameObject go = Lookup(name);
		if (go == null)
			Console.WriteLine("no object " + name);
		return go;
	}

	// As a user would: a press of the mouse, and on its release the click on the shown, enabled button (or the
	// shown toggle) wired to the handler; the message goes to the object only where nothing is wired to the handler.
	static void Tap(GameObject go, string method, object argument)
	{
		// OnClick taps the object itself. Any other method first looks for a button wired to it
		// with that argument, then for a toggle.
		MonoBehaviour control = method == "OnClick" ? null : (MonoBehaviour)WiredTo(go, method, true, argument as GameObject) ?? Wired<UIToggle>(t => t.onChange, go, method, true, null);
		GameObject hit = method == "OnClick" ? go : control != null ? control.gameObject : null;
		Host.Mouse(hit != null ? hit.transform.position : Input.mousePosition, true);
		Host.Step();
		Host.Mouse(Input.mousePosition, false);
		// The message is sent only when no control is wired. A wired button that is disabled, or a
		// click that is refused, is reported instead.
		if (hit == null)
			go.SendMessage(method, argument);
		else if (control is UIButton && !((UIButton)control).isEnabled || !UIHost.Click(hit))
			Console.WriteLine(hit.name + " takes no click");
	}

	// The scene's button whose onClick runs that handler of a script on the object (passing that object, where
	// one is named); a shown one before a hidden one.
	public static UIButton WiredTo(GameObject go, string method, bool includeHidden = false, GameObject argument = null)
	{
		return Wired<UIButton>(b => b.onClick, go, method, includeHidden, argument);
	}

	// The scene's control whose handlers (onClick of a button, onChange of a toggle) run that one.
	static T Wired<T>(Func<T, List<EventDelegate>> handlers, GameObject go, string method, bool includeHidden, GameObject argument) where T : MonoBehaviour
	{
		T hidden = null;
		// Only the first parameter of a handler is compared with the argument.
		foreach (T control in Host.Components<T>(includeHidden))
			if (handlers(control).Exists(d => d.methodName == method && d.target != null && d.target.gameObject == go && (argument == null || d.parameters[0].obj == argument))) {
				// A shown control returns at once; otherwise the first hidden one found is
				// returned.
				if (control.gameObject.activeInHierarchy)
					return control;
				hidden = hidden ?? control;
			}
		return hidden;
	}

	static object Argument(string word)
	{
		int number;
		// A number becomes an int; otherwise an object of that name; otherwise the word itself.
		if (int.TryParse(word, out number))
			return number;
		return (object)Lookup(word) ?? word;
	}
}
