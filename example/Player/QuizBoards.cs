using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

// The quizzes (G3) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class QuizBoards
{
	// The handlers a button runs: not the toggles' (OnButtonAnswer...), the inputs' (OnButtonInput...), nor the
	// one the question toggles of the check-answer quiz run (OnButtonSubmitEnable).
	static readonly Regex Taps = new Regex("^OnButton(?!Answer|Input|SubmitEnable)");
	static int groups;

	// Each quiz popup by the name the code loads it by (a page's, or the class's for `open`), and the answer key
	// the Inspector sets where the class holds none of its own: its field, then the values of 1, 2, ...
	static readonly string[,] Quizzes = {
		{ "Activity_0402", "isAnswer_num 1 2 1" }, { "Activity_0504", "" }, { "Activity_0604_CheckAnswer_2Q", "answerString red blue" },
		{ "Activity_0902", "isAnswer_num 2 1 2" }, { "0904_Activity", "" }, { "Activity_1003", "" },
		{ "Activity_1402", "isAnswer_num 1 1 2" }, { "1904_Activity", "" }, { "Activity_2003", "isAnswer_num 2 1 1 2" },
		{ "Activity_2004", "" }, { "Activity_2402", "isAnswer_num 2 2 1" }, { "Activity_2503", "" },
		{ "Activity_2902", "isAnswer_num 1 2 2" }, { "Activity_3003", "isAnswer_num 1 2 1 2" },
		{ "Activity_3203", "answerString we go to the zoo on a bus" },
		{ "Activity_3203_writing_6", "answerString I like to read big books" }, { "Activity_3402", "isAnswer_num 2 1 1" },
		{ "Activity_3403", "" }, { "Activity_3902", "isAnswer_num 1 2 1" }, { "Activity_4003", "isAnswer_num 2 1 2 1" },
		{ "Activity_4303", "answerString cat dog pig hen" }, { "Activity_4404", "answerString sun rain snow" },
		{ "Activity_TrueFalse_0503", "isAnswer_num 1 2 2 1" }, { "Activity_TrueFalse_0603_3Q", "isAnswer_num 2 1 2" },
		{ "Activity_TrueFalse", "isAnswer_num 2 1" },
	};

	public static void Register()
	{
		for (int i = 0; i < Quizzes.GetLength(0); i++)
			Fill(Key(Quiz(Quizzes[i, 0]), Quizzes[i, 1]));
		Fill(Cells(Quiz("Activity_1603")));
		Fill(Questions(Key(Quiz("Activity_CheckAnswer"), "answer 2 3 1 3 1 2")));
		Fill(Board(Prefabs.Activity("Activity/prefabs/activity_drag_item1")));
	}

	static void Fill(MonoBehaviour script) { Prefabs.Fill(script, script.gameObject); }

	// A quiz popup: the popup image (correct or sorry) with its GEAnimNGUI, and the quiz's board.
	static MonoBehaviour Quiz(string name)
	{
		MonoBehaviour quiz = Prefabs.Activity("Activity/prefabs/" + name);
		Prefabs.SuccessImage(quiz).spriteName = "activity_correct";
		return Board(quiz);
	}

	// The answer key: "field v1 v2 ..." sets field1, field2, ... (numbers as numbers).
	static MonoBehaviour Key(MonoBehaviour quiz, string key)
	{
		string[] words = key.Split(' ');
		int number;
		for (int i = 1; i < words.Length; i++)
			Prefabs.Set(quiz, words[0] + i, int.TryParse(words[i], out number) ? number : (object)words[i]);
		return quiz;
	}

	// What a user taps or types on a quiz or a question: a button for each tap (OnButtonSubmit: ButtonSubmit),
	// held by the field that names it (submitButton, button_submit, AudioPlayPause, ...); the toggles; and an
	// input on each answer label (answerK, inputAnswerK).
	static MonoBehaviour Board(MonoBehaviour script)
	{
		int group = ++groups * 10;
		foreach (MethodInfo m in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			if (Taps.IsMatch(m.Name) && m.GetParameters().Length == 0)
				Button(script, m.Name);
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(UIToggle))
				f.SetValue(script, Toggle(script, f.Name, group));
			else if (f.FieldType == typeof(UILabel) && f.Name.Contains("nswer"))
				f.SetValue(script, Input(script, f.Name));
		return script;
	}

	static void Button(MonoBehaviour script, string method)
	{
		string tap = method.Substring("OnButton".Length);
		UIButton button = Prefabs.Button(script.gameObject, "Button" + tap, script, method);
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(UIButton) && f.Name.ToLower().Contains(tap.ToLower()))
				f.SetValue(script, button);
	}

	// Toggle buttonQO answers question Q with option O, in the group of question Q (buttonO: option O of the one
	// question); a change runs OnButtonAnswerQ_O (OnButtonAnswerO).
	static UIToggle Toggle(MonoBehaviour script, string name, int group)
	{
		string id = name.Substring("button".Length);
		UIToggle toggle = Prefabs.Child(script.gameObject, name).AddComponent<UIToggle>();
		toggle.group = group + (id.Length > 1 ? id[0] - '0' : 0);
		toggle.onChange.Add(new EventDelegate(script, "OnButtonAnswer" + (id.Length > 1 ? id[0] + "_" + id[1] : id)));
		return toggle;
	}

	// An answer label and the input that writes it; typing runs OnInput, or OnButtonInputK for label K.
	static UILabel Input(MonoBehaviour script, string name)
	{
		GameObject go = Prefabs.Child(script.gameObject, name);
		UIInput input = go.AddComponent<UIInput>();
		input.label = go.AddComponent<UILabel>();
		string handler = script.GetType().GetMethod("OnInput") != null ? "OnInput" : "OnButtonInput" + name[name.Length - 1];
		input.onChange.Add(new EventDelegate(script, handler));
		return input.label;
	}

	// The cells of 1603: three rows of six buttons, each showing its cell's sprite; a tap passes the cell to its
	// row's handler.
	static MonoBehaviour Cells(MonoBehaviour quiz)
	{
		for (int row = 1; row <= 3; row++)
			for (int cell = 1; cell <= 6; cell++) {
				string id = "_0" + row + "_0" + cell;
				UIButton button = Prefabs.Button(quiz.gameObject, "button" + id, quiz, "OnButtonColor_0" + row);
				button.onClick[0].parameters[0].obj = button.gameObject;
				button.normalSprite = "1603_item_0" + row + "_nocolor";
				Prefabs.Set(quiz, "button" + id, button);
				Prefabs.Set(quiz, "color" + id, button.GetComponent<UISprite>());
			}
		return quiz;
	}

	// The check-answer quiz's six question pages, Question1..6, 1100 apart under the scrolled panel (the quiz
	// itself sits outside it): each an Activity_Item with its sound button and three toggles that enable Submit, which Reset may leave all unpicked.
	static MonoBehaviour Questions(MonoBehaviour quiz)
	{
		GameObject panel = Prefabs.Child(quiz.gameObject, "QuestionPanel");
		Prefabs.Set(quiz, "questionPanel", panel.AddComponent<UIPanel>());
		UIScrollView view = panel.AddComponent<UIScrollView>();
		view.scrollWheelFactor = 1100f / 12;
		Prefabs.Set(quiz, "questionScrollView", view);
		for (int i = 1; i <= 6; i++) {
			GameObject page = Prefabs.Child(panel, "Question" + i);
			page.transform.localPosition = new Vector3(1100 * (i - 1), 0, 0);
			page.AddComponent<AudioSource>();
			Activity_Item item = page.AddComponent<Activity_Item>();
			item.ParentObject = quiz.gameObject;
			Fill(Board(item));
			foreach (UIToggle toggle in page.GetComponentsInChildren<UIToggle>(true)) {
				toggle.optionCanBeNone = true;
				toggle.onChange.Add(new EventDelegate(item, "OnButtonSubmitEnable"));
			}
			Prefabs.Set(quiz, "item" + i, item);
		}
		return quiz;
	}
}
