using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// G3: quizzes (toggles in one group per question, typed answers, coloured cells, the scrolling check-answer
// quiz); Submit, Reveal and Reset, and the correct/sorry popup.
public class QuizTests : Stage
{
	const string Correct = "activity_correct", Sorry = "activity_popup_sorry", Check = "activity_answer_check";
	static int groups;
	MonoBehaviour activity;
	GameObject root, image;
	UIButton submit, reveal, reset;

	// The activity as its prefab holds it: the popup image, the three buttons, and every other public field
	// given an object named after it under the activity; prepare wires what the job needs first. Time then
	// passes the 1 s intro that some popups play.
	void Build(Type type, Action<MonoBehaviour> prepare = null)
	{
		root = Make("Activity");
		root.SetActive(false);
		Add<AudioSource>(root);
		activity = (MonoBehaviour)root.AddComponent(type);
		image = Make("SuccessImage", root);
		Add<UISprite>(image).spriteName = Correct;
		Set(activity, "SuccessImage", image);
		Set(activity, "SuccessImageAni", Add<GEAnimNGUI>(image));
		submit = Button("ButtonSubmit", root, activity, "OnButtonSubmit");
		reveal = Button("ButtonReveal", root, activity, "OnButtonReveal");
		reset = Button("ButtonReset", root, activity, "OnButtonReset");
		if (prepare != null)
			prepare(activity);
		Fill(activity, root);
		root.SetActive(true);
		Frame();
		Wait(1.1f);
	}

	// Sounds are clips named after their field; the submit, reveal and reset fields take the three buttons.
	void Fill(MonoBehaviour target, GameObject parent)
	{
		int group = ++groups * 10;
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(target) != null)
				continue;
			string n = f.Name;
			Type t = f.FieldType;
			object part = null;
			if (t == typeof(AudioClip))
				part = Clip(n);
			else if (t == typeof(GameObject))
				part = Make(n, parent);
			else if (t == typeof(UIButton))
				part = n.Contains("ubmit") ? submit : n.Contains("eveal") ? reveal : n.Contains("eset") ? reset : Add<UIButton>(Make(n, parent));
			else if (t == typeof(UIToggle))
				part = MakeToggle(target, n, parent, group);
			else if (t.IsSubclassOf(typeof(Component)))
				part = Make(n, parent).AddComponent(t);
			if (part != null)
				f.SetValue(target, part);
		}
	}

	// buttonQO answers question Q with option O; buttonO is option O of an item's one question.
	UIToggle MakeToggle(MonoBehaviour target, string name, GameObject parent, int group)
	{
		string id = name.Substring(6);
		UIToggle toggle = Add<UIToggle>(Make(name, parent));
		toggle.group = group + (id.Length > 1 ? id[0] - '0' : 0);
		toggle.onChange.Add(new EventDelegate(target, "OnButtonAnswer" + (id.Length > 1 ? id[0] + "_" + id[1] : id)));
		return toggle;
	}

	static void Key(object quiz, string field, IList values)
	{
		for (int i = 0; i < values.Count; i++)
			Set(quiz, field + (i + 1), values[i]);
	}

	static int[] Digits(string right) { return right.Select(c => c - '0').ToArray(); }

	static T Of<T>(object target, string field) where T : class
	{
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return f == null ? null : f.GetValue(target) as T;
	}

	T Field<T>(string field) where T : class { return Of<T>(activity, field); }

	UIToggle Toggle(int question, int option) { return Field<UIToggle>("button" + question + option); }

	static string Wrong(string right) { return right.Substring(0, right.Length - 1) + (right[right.Length - 1] == '1' ? '2' : '1'); }

	static string[] Wrong(string[] right)
	{
		var wrong = (string[])right.Clone();
		wrong[wrong.Length - 1] = "x";
		return wrong;
	}

	void Answer(string picks)
	{
		for (int q = 1; q <= picks.Length; q++)
			Click(Toggle(q, picks[q - 1] - '0'));
		Assert.True(submit.isEnabled);
	}

	// Whether the toggles show exactly these picks (null: none).
	bool Picked(string picks)
	{
		for (int q = 1; Toggle(q, 1) != null; q++)
			for (int o = 1; Toggle(q, o) != null; o++)
				if (Toggle(q, o).value != (picks != null && picks[q - 1] - '0' == o))
					return false;
		return true;
	}

	// Typing: the input writes its label, then calls the handler it is wired to.
	void Write(string[] texts, string label = "answer", string handler = "OnInput")
	{
		for (int i = 1; i <= texts.Length; i++) {
			Field<UILabel>(label + i).text = texts[i - 1];
			activity.SendMessage(string.Format(handler, i), null);
		}
	}

	string[] Labels(string label, int count) { return Enumerable.Range(1, count).Select(i => Field<UILabel>(label + i).text).ToArray(); }

	// Submit, then the popup (sprite null: none comes) slides in with its clip after 0.5 s and out 3 s later.
	void Submit(string sprite, string clip)
	{
		Click(submit);
		if (sprite != null) {
			Assert.True(image.activeSelf);
			Assert.Equal(sprite, image.GetComponent<UISprite>().spriteName);
		}
		Wait(0.5f);
		Assert.Equal(clip, LastPlayed);
		Assert.Equal(sprite != null, UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
		Wait(2.9f);
		Assert.Equal(sprite != null, UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
		Wait(0.2f);
		Assert.False(UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
	}

	[Theory]
	[InlineData(typeof(Activity_0402), "121", Sorry)]
	[InlineData(typeof(Activity_0504), "254", Sorry)]
	[InlineData(typeof(Activity_0902), "212", Sorry)]
	[InlineData(typeof(Activity_0904), "142", Sorry)]
	[InlineData(typeof(Activity_1003), "334", Sorry)]
	[InlineData(typeof(Activity_1402), "112", Sorry)]
	[InlineData(typeof(Activity_2003), "2112", Sorry)]
	[InlineData(typeof(Activity_2402), "221", Sorry)]
	[InlineData(typeof(Activity_2902), "122", null)]
	[InlineData(typeof(Activity_3003), "1212", Sorry)]
	[InlineData(typeof(Activity_3402), "211", Sorry)]
	[InlineData(typeof(Activity_3902), "121", Sorry)]
	[InlineData(typeof(Activity_4003), "2121", Sorry)]
	public void ToggleQuiz(Type type, string right, string sorry)
	{
		Build(type, quiz => Key(quiz, "isAnswer_num", Digits(right)));
		for (int k = 1; Field<AudioClip>("audioclip_0" + k) != null; k++) {
			Click(Button("ButtonSound" + k, root, activity, "OnButtonSound" + k));
			Assert.Equal("audioclip_0" + k, LastPlayed);
		}
		Assert.False(submit.isEnabled);
		Answer(Wrong(right));
		Submit(sorry, "wrongSound");

		Click(reveal);
		GameObject overlay = Field<GameObject>("answerObject");
		Assert.True(overlay != null ? overlay.activeSelf : Picked(right));
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.True(Picked(null));
		Assert.False(overlay != null && overlay.activeSelf);
		Assert.False(submit.isEnabled);

		Answer(right);
		Submit(Correct, "correctSound");
	}

	// Once for the toggle quizzes: a question left unanswered keeps Submit off; a changed pick counts as the last.
	[Fact]
	public void ToggleQuiz_UnansweredQuestionKeepsSubmitOff()
	{
		Build(typeof(Activity_0902), quiz => Key(quiz, "isAnswer_num", Digits("212")));
		Click(Toggle(1, 1));
		Click(Toggle(3, 2));
		Click(Toggle(1, 2));
		Assert.False(submit.isEnabled);
		Click(Toggle(2, 1));
		Submit(Correct, "correctSound");
	}

	// The marks of the true/false rows: a check on each right box, a cross on each wrong pick (null: none).
	void Marks(string right, string picked)
	{
		for (int q = 0; Toggle(q + 1, 1) != null; q++)
			for (int o = 1; o <= 2; o++) {
				bool isRight = right != null && right[q] - '0' == o;
				Assert.Equal(isRight, Field<UISprite>("checkAnswer" + (2 * q + o)).spriteName == Check);
				Assert.Equal(!isRight && picked != null && picked[q] - '0' == o, Field<GameObject>("wrongSprite" + (2 * q + o)).activeSelf);
			}
	}

	[Theory]
	[InlineData(typeof(Activity_TrueFalse_0503), "1221")]
	[InlineData(typeof(Activity_TrueFalse_0603_3Q), "212")]
	[InlineData(typeof(Activity_TrueFalse), "21")]
	public void MarkedTrueFalse(Type type, string right)
	{
		Build(type, quiz => Key(quiz, "isAnswer_num", Digits(right)));
		Assert.False(submit.isEnabled);
		Answer(Wrong(right));
		Submit(Sorry, "wrongSound");
		Marks(right, Wrong(right));

		Click(reset);
		Assert.True(Picked(null));
		Marks(null, null);
		Click(Toggle(1, right[0] - '0'));
		Assert.False(submit.isEnabled);
		Answer(right);
		Submit(Correct, "correctSound");
		Marks(right, right);

		Click(reveal);
		Assert.True(Picked(null));
		Marks(right, null);
		Assert.False(submit.isEnabled);
	}

	[Theory]
	[InlineData(typeof(Activity_0604_CheckAnswer_2Q), "red,blue")]
	[InlineData(typeof(Activity_1904), "4,2,3,5")]
	[InlineData(typeof(Activity_2004), "3,1,2,5,3,6")]
	[InlineData(typeof(Activity_3203), "we,go,to,the,zoo,on,a,bus")]
	[InlineData(typeof(Activity_3203_writing_6), "I,like,to,read,big,books")]
	[InlineData(typeof(Activity_4303), "cat,dog,pig,hen")]
	[InlineData(typeof(Activity_4404), "sun,rain,snow")]
	public void TypedAnswers(Type type, string answers)
	{
		string[] right = answers.Split(',');
		Build(type, quiz => Key(quiz, "answerString", right));
		Assert.False(submit.isEnabled);
		Write(Wrong(right));
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");

		Click(reveal);
		Assert.Equal(right, Labels("answer", right.Length));
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.All(Labels("answer", right.Length), Assert.Empty);
		Assert.False(submit.isEnabled);

		Write(right);
		Submit(Correct, "correctSound");
	}

	// Once for the typed answers: an input left empty keeps Submit off.
	[Fact]
	public void TypedAnswers_EmptyInputKeepsSubmitOff()
	{
		Build(typeof(Activity_4303), quiz => Key(quiz, "answerString", new[] { "cat", "dog", "pig", "hen" }));
		Write(new[] { "cat", "dog", "", "hen" });
		Assert.False(submit.isEnabled);
	}

	[Theory]
	[InlineData(typeof(Activity_2503), "c,B,a", "audioclip_01")]
	[InlineData(typeof(Activity_3403), "D,a,b,C", "audioClip")]
	public void LetterInputs(Type type, string letters, string story)
	{
		Build(type);
		UIButton play = Field<UIButton>("AudioPlayPause");
		play.onClick.Add(new EventDelegate(activity, "OnButtonPlayPause"));
		var audio = root.GetComponent<AudioSource>();
		Click(play);
		Assert.Equal(story, LastPlayed);
		Assert.Equal("playbar_icon_pause", play.normalSprite);
		Click(play);
		Assert.False(audio.isPlaying);
		Assert.Equal("playbar_icon_play", play.normalSprite);
		Click(play);
		Assert.True(audio.isPlaying);
		Click(Button("ButtonStop", root, activity, "OnButtonAudioStop"));
		Assert.False(audio.isPlaying);
		Assert.Equal("playbar_icon_play", play.normalSprite);

		string[] right = letters.Split(',');
		Assert.False(submit.isEnabled);
		Write(Wrong(right), "inputAnswer", "OnButtonInput{0}");
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");
		Assert.False(reveal.isEnabled);
		Click(reset);
		Assert.All(Labels("inputAnswer", right.Length), Assert.Empty);
		Assert.True(reveal.isEnabled);
		Click(reveal);
		Assert.True(Field<GameObject>("showAnswer").activeSelf);
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.False(Field<GameObject>("showAnswer").activeSelf);

		Write(right, "inputAnswer", "OnButtonInput{0}");
		Submit(Correct, "correctSound");
	}

	// Once for the letter inputs: an input never written in keeps Submit off.
	[Fact]
	public void LetterInputs_UnwrittenInputKeepsSubmitOff()
	{
		Build(typeof(Activity_2503));
		Write(new[] { "c", "b" }, "inputAnswer", "OnButtonInput{0}");
		Assert.False(submit.isEnabled);
	}

	// Each cell is one button with its sprite; a tap sends the cell itself to its row's handler.
	void Cells(MonoBehaviour quiz)
	{
		for (int row = 1; row <= 3; row++)
			for (int cell = 1; cell <= 6; cell++) {
				string id = "_0" + row + "_0" + cell;
				UIButton button = Button("button" + id, root, quiz, "OnButtonColor_0" + row);
				button.onClick[0].parameters[0].obj = button.gameObject;
				button.normalSprite = "1603_item_0" + row + "_nocolor";
				Set(quiz, "button" + id, button);
				Set(quiz, "color" + id, button.GetComponent<UISprite>());
			}
	}

	void Colour(params int[] counts)
	{
		for (int row = 1; row <= counts.Length; row++)
			for (int cell = 1; cell <= counts[row - 1]; cell++)
				Click(Field<UIButton>("button_0" + row + "_0" + cell));
	}

	string Cell(int row, int cell) { return Field<UISprite>("color_0" + row + "_0" + cell).spriteName; }

	[Fact]
	public void A1603_ColourTheRightCount()
	{
		Build(typeof(Activity_1603), Cells);
		Click(Button("ButtonSound2", root, activity, "OnButtonSound2"));
		Assert.Equal("audioclip_02", LastPlayed);
		Assert.True(submit.isEnabled);
		Colour(4, 6, 1);
		Assert.Equal("1603_item_03_color", Cell(3, 1));
		Assert.Equal("1603_item_03_nocolor", Cell(3, 2));
		Submit(Sorry, "wrongSound");

		Click(reveal);
		Assert.Equal("1603_item_01_color", Cell(1, 4));
		Assert.Equal("1603_item_01_nocolor", Cell(1, 5));
		Assert.Equal("1603_item_03_color", Cell(3, 2));
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.Equal("1603_item_01_nocolor", Cell(1, 1));
		Assert.Equal("1603_item_03_nocolor", Cell(3, 2));

		Colour(4, 6, 2);
		Click(Field<UIButton>("button_01_01"));
		Submit(Correct, "correctSound");
	}

	// The question pages are items under the scrolled panel, 1100 apart; the activity sits outside the panel.
	void Pages(MonoBehaviour quiz, string right)
	{
		GameObject panel = Make("QuestionPanel", root);
		Set(quiz, "questionPanel", Add<UIPanel>(panel));
		UIScrollView view = Add<UIScrollView>(panel);
		view.scrollWheelFactor = 1100f / 12;
		Set(quiz, "questionScrollView", view);
		Key(quiz, "answer", Digits(right));
		for (int i = 1; i <= right.Length; i++) {
			GameObject page = Make("Question" + i, panel);
			page.transform.localPosition = new Vector3(1100 * (i - 1), 0, 0);
			Add<AudioSource>(page);
			var item = Add<Activity_Item>(page);
			item.ParentObject = root;
			Fill(item, page);
			foreach (UIToggle toggle in page.GetComponentsInChildren<UIToggle>(true))
				toggle.onChange.Add(new EventDelegate(item, "OnButtonSubmitEnable"));
			Set(quiz, "item" + i, item);
		}
	}

	[Fact]
	public void CheckAnswer_ScrollingQuestions()
	{
		Build(typeof(Activity_CheckAnswer), quiz => Pages(quiz, "231312"));
		Transform panel = Field<UIPanel>("questionPanel").transform;
		Activity_Item first = Field<Activity_Item>("item1"), second = Field<Activity_Item>("item2");
		Assert.False(submit.isEnabled);
		Click(Button("ButtonSound", first.gameObject, first, "OnButtonSound"));
		Assert.Equal("audioclipQuestion", LastPlayed);
		Click(Of<UIToggle>(first, "button1"));
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");
		Assert.True(Of<GameObject>(first, "answerWrongSprite1").activeSelf);
		Assert.Equal(Check, Of<UISprite>(first, "checkAnswer2").spriteName);

		Click(Button("ButtonNext", root, activity, "OnButtonNext"));
		Frame();
		Assert.Equal(-1100f, panel.localPosition.x, 1);
		Assert.False(submit.isEnabled);
		Click(Of<UIToggle>(second, "button3"));
		Submit(Correct, "correctSound");
		Assert.Equal(Check, Of<UISprite>(second, "checkAnswer3").spriteName);
		Assert.False(Of<GameObject>(second, "answerWrongSprite3").activeSelf);
		Click(reset);
		Assert.Equal("activity_answer_bg", Of<UISprite>(second, "checkAnswer3").spriteName);
		Assert.False(submit.isEnabled);
		Click(reveal);
		Assert.Equal(Check, Of<UISprite>(second, "checkAnswer3").spriteName);

		Click(Button("ButtonPre", root, activity, "OnButtonPre"));
		Frame();
		Assert.Equal(0f, panel.localPosition.x, 1);
	}

	// No checker reads this item: the question plays and the pick is stored, and no mark ever shows.
	[Fact]
	public void DragItem1_StoresThePick()
	{
		Build(typeof(activity_drag_item1));
		Click(Button("ButtonSound", root, activity, "OnButtonSound"));
		Assert.Equal("audioclipQuestion", LastPlayed);
		Click(Field<UIToggle>("button2"));
		Click(Field<UIToggle>("button3"));
		Assert.False(Field<UIToggle>("button2").value);
		Assert.True(Field<UIToggle>("button3").value);
		Assert.Equal("false", PlayerPrefs.GetString("activity_0202_02"));
		Assert.Equal("true", PlayerPrefs.GetString("activity_0202_03"));
		for (int i = 1; i <= 3; i++)
			Assert.False(Field<GameObject>("answerWrongSprite" + i).activeSelf);
	}
}
