using System.Reflection;
using UnityEngine;

// The line-matching boards (G2) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class MatchingBoards
{
	// Each board: the name it is loaded by (pages 14, 19, 24, 29, 34 open theirs; the others are opened with
	// `open`), then its answer lines, one a pair of dots.
	static readonly string[][] Boards = {
		new[] { "Activity_1403", "line5", "line6", "line7", "line8" },
		new[] { "Activity_1903", "line5", "line6", "line7" },
		new[] { "Activity_2403", "line5", "line6", "line7" },
		new[] { "Activity_2903", "line5", "line6", "line7" },
		new[] { "Activity_3404", "line11", "line22", "line33", "line44", "line55", "line66" },
		new[] { "Activity_0403_script", "line4", "line5", "line6" },
		new[] { "Activity_0603", "answerline1", "answerline2" },
		new[] { "Activity_0903_matching_8", "line9", "line10", "line11", "line12", "line13", "line14", "line15", "line16" },
		new[] { "Activity_2703", "line5", "line6", "line7" },
		new[] { "Activity_3804_matching6", "line11", "line21", "line31", "line41", "line51", "line61" },
	};

	public static void Register()
	{
		foreach (string[] board in Boards) {
			MonoBehaviour script = Board(board);
			if (script is Activity_2403)
				TrueFalse(script, 1, 2, 1);
			if (script is Activity_2903)
				DragAndDropBoards.Board(script.gameObject, script, typeof(activity_2903_drop_zone), 3);
			Prefabs.Fill(script, script.gameObject);
		}
	}

	// A matching popup: left dots buttonK (OnButtonK) and right dots buttonK_1 (OnButtonK_1) in two columns,
	// the child's lines lineK and the answer lines, the popup image with its GEAnimNGUI, the Submit, Reveal,
	// Reset and sound buttons wired to their handlers (a sound button with the collider that a dragged item
	// switches off), and the correct and wrong clips.
	static MonoBehaviour Board(string[] board)
	{
		MonoBehaviour script = Prefabs.Activity("Activity/prefabs/" + board[0]);
		GameObject root = script.gameObject;
		Prefabs.SuccessImage(script);
		for (int k = 1; k < board.Length; k++) {
			Dot(script, "button" + k, -200, k);
			Dot(script, "button" + k + "_1", 200, k);
			Line(script, "line" + k);
			Line(script, board[k]);
		}
		foreach (string name in new[] { "Submit", "Reveal", "Reset" }) {
			UIButton button = Prefabs.Button(root, "Button" + name, script, "OnButton" + name);
			Prefabs.Set(script, "button_" + name.ToLower(), button);
			Prefabs.Set(script, name.ToLower() + "Button", button);
		}
		foreach (MethodInfo m in script.GetType().GetMethods())
			if (m.Name.StartsWith("OnButtonSound"))
				Prefabs.Button(root, m.Name.Substring(2), script, m.Name).gameObject.AddComponent<BoxCollider>();
		Prefabs.Set(script, "correctSound", Host.Clip("correct", 1f));
		Prefabs.Set(script, "wrongSound", Host.Clip("wrong", 1f));
		return script;
	}

	static void Dot(MonoBehaviour script, string name, float x, int row)
	{
		UIButton dot = Prefabs.Button(script.gameObject, name, script, "On" + char.ToUpper(name[0]) + name.Substring(1));
		dot.transform.localPosition = new Vector3(x, 100 * row, 0);
		Prefabs.Set(script, name, dot);
	}

	static void Line(MonoBehaviour script, string name)
	{
		Prefabs.Set(script, name, Prefabs.Child(script.gameObject, name).AddComponent<LineRenderer>());
	}

	// The true/false part: toggles buttonQO (question Q, option O) in a group a question, wired to
	// OnButtonAnswerQ_O, and the right option of each question as the Inspector sets it.
	static void TrueFalse(MonoBehaviour script, params int[] answers)
	{
		for (int q = 1; q <= answers.Length; q++) {
			Prefabs.Set(script, "isAnswer_num" + q, answers[q - 1]);
			for (int o = 1; o <= 2; o++) {
				UIToggle toggle = Prefabs.Child(script.gameObject, "button" + q + o).AddComponent<UIToggle>();
				toggle.group = q;
				toggle.onChange.Add(new EventDelegate(script, "OnButtonAnswer" + q + "_" + o));
				Prefabs.Set(script, "button" + q + o, toggle);
			}
		}
	}
}
