using System;
using UnityEngine;

// The start: plays Unity's part for the e-book. It opens the title scene, runs the frame loop, and reads
// commands from standard input:
//   <object> <method> [argument]   click the button wired to that handler, or send the message to the object
//   drop <item> <zone>             drag an item onto a drop zone
//   key <KeyCode>                  press a key for one frame
//   wait <seconds>                 let time pass
//   quit
// It prints what the code logs and plays.
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		Host.Step();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			if (words[0] == "quit")
				break;
			Console.WriteLine("> " + line);
			Run(words);
		}
	}

	static void Run(string[] words)
	{
		switch (words[0]) {
		case "wait":
			Host.Wait(float.Parse(words[1]));
			return;
		case "key":
			Host.Key(Enum.Parse<KeyCode>(words[1], true));
			break;
		case "drop":
			UIHost.Drop(Find(words[1]), Find(words[2]));
			break;
		default:
			GameObject go = Find(words[0]);
			if (go != null && words.Length > 1)
				Send(go, words[1], words.Length > 2 ? Argument(words[2]) : null);
			break;
		}
		Host.Step();
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
		if (go == null)
			Console.WriteLine("no object " + name);
		return go;
	}

	// As a user would: through the button wired to the handler where there is one, else as a message.
	static void Send(GameObject go, string method, object argument)
	{
		if (method == "OnClick") {
			UIHost.Click(go);
			return;
		}
		UIButton button = WiredTo(go, method);
		if (button != null)
			UIHost.Click(button.gameObject);
		else
			go.SendMessage(method, argument);
	}

	// The scene's button whose onClick runs that handler of a script on the object.
	public static UIButton WiredTo(GameObject go, string method)
	{
		foreach (UIButton button in Host.Components<UIButton>())
			if (button.onClick.Exists(d => d.methodName == method && d.target != null && d.target.gameObject == go))
				return button;
		return null;
	}

	static object Argument(string word)
	{
		int number;
		if (int.TryParse(word, out number))
			return number;
		return (object)GameObject.Find(word) ?? word;
	}
}
