/*
 * Opens each quiz, finds its component among the host's components by exact type, and reads its
 * fields by name through reflection. Fields are read whether they are public or not, and a missing
 * field reads as null. Open has to run first: it sets the activity, its root, the popup image and
 * the Submit, Reveal and Reset buttons, which are found by the handler each one is wired to.
 * Toggle answers are digit strings: character q is the option picked for question q. Typed answers
 * are string arrays, one per label. Submit checks the whole popup cycle: its sprite, its clip, and
 * when it slides in and out.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// G3: quizzes (toggles in one group per question, typed answers, coloured cells, the scrolling check-answer
// quiz); Submit, Reveal and Reset, and the correct/sorry popup.
public class QuizTests : BookStage
{
	/// <summary>
	/// Sprite names: the correct popup, the sorry popup, and the check mark on a right box.
	/// </summary>
	const string Correct = "activity_correct", Sorry = "activity_popup_sorry", Check = "activity_answer_check";
	MonoBehaviour activity;
	GameObject root, image;
	UIButton submit, reveal, reset;

	// Opens the quiz from the book as a user does: the page's activity button, or `open` where no page opens it.
	// Time then passes the 1 s intro that some popups play.
	void Open(Type type, int page = 0, int button = 0)
	{
		OpenBook();
		if (page == 0)
			Program.Open(type.Name);
		else {
			GoTo(page);
			Program.Act("page_" + page + " OnShowActivityPlayer" + button);
		}
		// Matches GetType exactly, so a component that only derives from the type is not taken.
		activity = Host.Components<MonoBehaviour>().Find(c => c.GetType() == type);
		root = activity.gameObject;
		image = Field<GameObject>("SuccessImage");
		submit = Tap("OnButtonSubmit");
		reveal = Tap("OnButtonReveal");
		reset = Tap("OnButtonReset");
		Frame();
		// Waits past the 1 s intro so that later Wait calls time only the quiz's own effects.
		Wait(1.1f);
	}

	// The popup's button that runs this handler of the quiz.
	UIButton Tap(string handler) { return Program.WiredTo(root, handler); }

	static T Of<T>(object target, string field) where T : class
	{
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		// Null both when there is no such field and when its value is not a T. The loops in
		// Picked, Marks and ToggleQuiz stop on that null.
		return f == null ? null : f.GetValue(target) as T;
	}

	T Field<T>(string field) where T : class { return Of<T>(activity, field); }

	/// <summary>
	/// Question 2, option 1 is the field "button21".
	/// </summary>
	UIToggle Toggle(int question, int option) { return Field<UIToggle>("button" + question + option); }

	/// <summary>
	/// Flips the last digit between 1 and 2, and turns any other digit into 1. "121" becomes "122";
	/// "254" becomes "251".
	/// </summary>
	static string Wrong(string right) { return right.Substring(0, right.Length - 1) + (right[right.Length - 1] == '1' ? '2' : '1'); }

	static string[] Wrong(string[] right)
	{
		// Cloned so that the right answers are not changed. Only the last entry becomes "x".
		var wrong = (string[])right.Clone();
		wrong[wrong.Length - 1] = "x";
		return wrong;
	}

	void Answer(string picks)
	{
		// Each character becomes an option number: '2' - '0' is 2.
		for (int q = 1; q <= picks.Length; q++)
			Click(Toggle(q, picks[q - 1] - '0'));
		// Submit must be on once every question has a pick.
		Assert.True(submit.isEnabled);
	}

	// Whether the toggles show exactly these picks (null: none).
	bool Picked(string picks)
	{
		// Questions are counted while option 1 of the next question exists, and options while the
		// next toggle exists. With picks "21", question 1 needs option 2 on and option 1 off. With
		// null picks, every toggle must be off.
		for (int q = 1; Toggle(q, 1) != null; q++)
			for (int o = 1; Toggle(q, o) != null; o++)
				if (Toggle(q, o).value != (picks != null && picks[q - 1] - '0' == o))
					return false;
		return true;
	}

	// Typing into the input of each answer label: it writes the label and runs the handler wired to it.
	void Write(string[] texts, string label = "answer")
	{
		for (int i = 1; i <= texts.Length; i++)
			UIHost.Type(Field<UILabel>(label + i).GetComponent<UIInput>(), texts[i - 1]);
	}

	string[] Labels(string label, int count) { return Enumerable.Range(1, count).Select(i => Field<UILabel>(label + i).text).ToArray(); }

	// Submit, then the popup (sprite null: none comes) slides in with its clip after 0.5 s and out 3 s later.
	void Submit(string sprite, string clip)
	{
		Click(submit);
		if (sprite != null) {
			// The image is on and shows the right sprite as soon as Submit is clicked, before any
			// time passes.
			Assert.True(image.activeSelf);
			Assert.Equal(sprite, image.GetComponent<UISprite>().spriteName);
		}
		// At 0.5 s the clip has played, and the popup is in only when a sprite was expected.
		Wait(0.5f);
		Assert.Equal(clip, LastPlayed);
		Assert.Equal(sprite != null, UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
		// It is still in at 3.4 s and out by 3.6 s after the click. Where no popup comes, it is
		// never in.
		Wait(2.9f);
		Assert.Equal(sprite != null, UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
		Wait(0.2f);
		Assert.False(UIHost.IsIn(Field<GEAnimNGUI>("SuccessImageAni")));
	}

	[Theory]
	[InlineData(typeof(Activity_0402), "121", Sorry, 4, 2)]
	[InlineData(typeof(Activity_0504), "254", Sorry, 0, 0)]
	[InlineData(typeof(Activity_0902), "212", Sorry, 9, 2)]
	[InlineData(typeof(Activity_0904), "142", Sorry, 9, 4)]
	[InlineData(typeof(Activity_1003), "334", Sorry, 10, 3)]
	[InlineData(typeof(Activity_1402), "112", Sorry, 14, 2)]
	[InlineData(typeof(Activity_2003), "2112", Sorry, 20, 3)]
	[InlineData(typeof(Activity_2402), "221", Sorry, 24, 2)]
	[InlineData(typeof(Activity_2902), "122", null, 29, 2)]
	[InlineData(typeof(Activity_3003), "1212", Sorry, 30, 3)]
	[InlineData(typeof(Activity_3402), "211", Sorry, 34, 2)]
	[InlineData(typeof(Activity_3902), "121", Sorry, 39, 2)]
	[InlineData(typeof(Activity_4003), "2121", Sorry, 40, 3)]
	public void ToggleQuiz(Type type, string right, string sorry, int page, int button)
	{
		Open(type, page, button);
		// Sound buttons run from 1 and stop at the first clip field that is missing: with
		// audioclip_01 and audioclip_02 only, two buttons are tapped.
		for (int k = 1; Field<AudioClip>("audioclip_0" + k) != null; k++) {
			Click(Tap("OnButtonSound" + k));
			Assert.Equal("audioclip_0" + k, LastPlayed);
		}
		Assert.False(submit.isEnabled);
		Answer(Wrong(right));
		Submit(sorry, "wrongSound");

		Click(reveal);
		GameObject overlay = Field<GameObject>("answerObject");
		// Quizzes with an answer overlay show it on Reveal; the others set the right toggles
		// instead.
		Assert.True(overlay != null ? overlay.activeSelf : Picked(right));
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.True(Picked(null));
		// Reset must turn off every toggle and hide the overlay where there is one.
		Assert.False(overlay != null && overlay.activeSelf);
		Assert.False(submit.isEnabled);

		Answer(right);
		Submit(Correct, "correctSound");
	}

	// Once for the toggle quizzes: a question left unanswered keeps Submit off; a changed pick counts as the last.
	[Fact]
	public void ToggleQuiz_UnansweredQuestionKeepsSubmitOff()
	{
		Open(typeof(Activity_0902), 9, 2);
		Click(Toggle(1, 1));
		Click(Toggle(3, 2));
		// Changes question 1's pick from option 1 to option 2, leaving question 2 unanswered.
		Click(Toggle(1, 2));
		Assert.False(submit.isEnabled);
		// The picks are now 2, 1, 2, which is Activity_0902's right answer "212".
		Click(Toggle(2, 1));
		Submit(Correct, "correctSound");
	}

	// The marks of the true/false rows: a check on each right box, a cross on each wrong pick (null: none).
	void Marks(string right, string picked)
	{
		// Sprite and cross fields are numbered 2q + o with q from 0: question 2, option 1 uses
		// checkAnswer3 and wrongSprite3.
		for (int q = 0; Toggle(q + 1, 1) != null; q++)
			for (int o = 1; o <= 2; o++) {
				bool isRight = right != null && right[q] - '0' == o;
				// A right box shows the check mark whether or not it was picked.
				Assert.Equal(isRight, Field<UISprite>("checkAnswer" + (2 * q + o)).spriteName == Check);
				// A cross shows only on a picked box that is not the right one.
				Assert.Equal(!isRight && picked != null && picked[q] - '0' == o, Field<GameObject>("wrongSprite" + (2 * q + o)).activeSelf);
			}
	}

	[Theory]
	[InlineData(typeof(Activity_TrueFalse_0503), "1221")]
	[InlineData(typeof(Activity_TrueFalse_0603_3Q), "212")]
	[InlineData(typeof(Activity_TrueFalse), "21")]
	public void MarkedTrueFalse(Type type, string right)
	{
		Open(type);
		Assert.False(submit.isEnabled);
		Answer(Wrong(right));
		Submit(Sorry, "wrongSound");
		Marks(right, Wrong(right));

		Click(reset);
		Assert.True(Picked(null));
		Marks(null, null);
		// One pick on a quiz with several questions must leave Submit off.
		Click(Toggle(1, right[0] - '0'));
		Assert.False(submit.isEnabled);
		Answer(right);
		Submit(Correct, "correctSound");
		Marks(right, right);

		// Reveal after a correct Submit must clear the picks and leave only the check marks.
		Click(reveal);
		Assert.True(Picked(null));
		Marks(right, null);
		Assert.False(submit.isEnabled);
	}

	[Theory]
	[InlineData(typeof(Activity_0604_CheckAnswer_2Q), "red,blue", 0, 0)]
	[InlineData(typeof(Activity_1904), "4,2,3,5", 19, 4)]
	[InlineData(typeof(Activity_2004), "3,1,2,5,3,6", 20, 4)]
	[InlineData(typeof(Activity_3203), "we,go,to,the,zoo,on,a,bus", 0, 0)]
	[InlineData(typeof(Activity_3203_writing_6), "I,like,to,read,big,books", 0, 0)]
	[InlineData(typeof(Activity_4303), "cat,dog,pig,hen", 0, 0)]
	[InlineData(typeof(Activity_4404), "sun,rain,snow", 0, 0)]
	public void TypedAnswers(Type type, string answers, int page, int button)
	{
		string[] right = answers.Split(',');
		Open(type, page, button);
		Assert.False(submit.isEnabled);
		// Every input is filled, and only the last one is wrong ("x"), which is enough to turn
		// Submit on.
		Write(Wrong(right));
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");

		Click(reveal);
		Assert.Equal(right, Labels("answer", right.Length));
		Assert.False(submit.isEnabled);
		Click(reset);
		// Reset must empty every answer label.
		Assert.All(Labels("answer", right.Length), Assert.Empty);
		Assert.False(submit.isEnabled);

		Write(right);
		Submit(Correct, "correctSound");
	}

	// Once for the typed answers: an input left empty keeps Submit off.
	[Fact]
	public void TypedAnswers_EmptyInputKeepsSubmitOff()
	{
		Open(typeof(Activity_4303));
		Write(new[] { "cat", "dog", "", "hen" });
		Assert.False(submit.isEnabled);
	}

	[Theory]
	[InlineData(typeof(Activity_2503), "c,B,a", "audioclip_01", 25)]
	[InlineData(typeof(Activity_3403), "D,a,b,C", "audioClip", 34)]
	public void LetterInputs(Type type, string letters, string story, int page)
	{
		Open(type, page, 3);
		UIButton play = Field<UIButton>("AudioPlayPause");
		var audio = root.GetComponent<AudioSource>();
		Click(play);
		Assert.Equal(story, LastPlayed);
		// While the story plays, the button shows the pause icon; pausing stops the audio and
		// brings back the play icon.
		Assert.Equal("playbar_icon_pause", play.normalSprite);
		Click(play);
		Assert.False(audio.isPlaying);
		Assert.Equal("playbar_icon_play", play.normalSprite);
		Click(play);
		Assert.True(audio.isPlaying);
		// Stop must halt playback and reset the icon just as pause does.
		Click(Tap("OnButtonAudioStop"));
		Assert.False(audio.isPlaying);
		Assert.Equal("playbar_icon_play", play.normalSprite);

		string[] right = letters.Split(',');
		Assert.False(submit.isEnabled);
		Write(Wrong(right), "inputAnswer");
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");
		// After a wrong Submit, Reveal stays off until Reset.
		Assert.False(reveal.isEnabled);
		Click(reset);
		Assert.All(Labels("inputAnswer", right.Length), Assert.Empty);
		Assert.True(reveal.isEnabled);
		Click(reveal);
		Assert.True(Field<GameObject>("showAnswer").activeSelf);
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.False(Field<GameObject>("showAnswer").activeSelf);

		Write(right, "inputAnswer");
		Submit(Correct, "correctSound");
	}

	// Once for the letter inputs: an input never written in keeps Submit off.
	[Fact]
	public void LetterInputs_UnwrittenInputKeepsSubmitOff()
	{
		Open(typeof(Activity_2503), 25, 3);
		Write(new[] { "c", "b" }, "inputAnswer");
		Assert.False(submit.isEnabled);
	}

	/// <summary>
	/// Taps the first counts[r-1] cells of row r. Fields are named
	/// "button_0&lt;row&gt;_0&lt;cell&gt;", which only fits rows and cells 1 to 9.
	/// </summary>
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
		Open(typeof(Activity_1603));
		Click(Tap("OnButtonSound2"));
		Assert.Equal("audioclip_02", LastPlayed);
		// Unlike the other quizzes, Submit is on before anything is coloured.
		Assert.True(submit.isEnabled);
		// Row 3 gets one cell where two are expected, so this answer is wrong.
		Colour(4, 6, 1);
		Assert.Equal("1603_item_03_color", Cell(3, 1));
		Assert.Equal("1603_item_03_nocolor", Cell(3, 2));
		Submit(Sorry, "wrongSound");

		Click(reveal);
		// Reveal colours four cells in row 1 and at least two in row 3.
		Assert.Equal("1603_item_01_color", Cell(1, 4));
		Assert.Equal("1603_item_01_nocolor", Cell(1, 5));
		Assert.Equal("1603_item_03_color", Cell(3, 2));
		Assert.False(submit.isEnabled);
		Click(reset);
		Assert.Equal("1603_item_01_nocolor", Cell(1, 1));
		Assert.Equal("1603_item_03_nocolor", Cell(3, 2));

		Colour(4, 6, 2);
		Click(Field<UIButton>("button_01_01"));
		// After the right counts and one more tap on row 1's first cell, Submit must still judge
		// the answer correct.
		Submit(Correct, "correctSound");
	}

	// The player's `<quiz> <handler>` taps the toggle whose change runs that handler, as a tap on it does.
	[Fact]
	public void Player_AnswerHandlerTapsItsToggle()
	{
		Open(typeof(Activity_0402), 4, 2);
		// Option 2 first, then option 1: the last handler wins, as a second tap would.
		Program.Act("Activity_0402 OnButtonAnswer1_2");
		Program.Act("Activity_0402 OnButtonAnswer1_1");
		Assert.True(Toggle(1, 1).value && !Toggle(1, 2).value);
	}

	[Fact]
	public void CheckAnswer_ScrollingQuestions()
	{
		Open(typeof(Activity_CheckAnswer));
		// The question panel scrolls sideways between items; its x position shows which item is
		// showing.
		Transform panel = Field<UIPanel>("questionPanel").transform;
		Activity_Item first = Field<Activity_Item>("item1"), second = Field<Activity_Item>("item2");
		Assert.False(submit.isEnabled);
		Click(Program.WiredTo(first.gameObject, "OnButtonSound"));
		Assert.Equal("audioclipQuestion", LastPlayed);
		Click(Of<UIToggle>(first, "button1"));
		Assert.True(submit.isEnabled);
		Submit(Sorry, "wrongSound");
		// The wrong pick (option 1) gets a cross, and the right box (option 2) gets the check.
		Assert.True(Of<GameObject>(first, "answerWrongSprite1").activeSelf);
		Assert.Equal(Check, Of<UISprite>(first, "checkAnswer2").spriteName);
		Click(reset);
		for (int o = 1; o <= 3; o++)
			Assert.False(Of<UIToggle>(first, "button" + o).value || Of<GameObject>(first, "answerWrongSprite" + o).activeSelf);
		Assert.Equal("activity_answer_bg", Of<UISprite>(first, "checkAnswer2").spriteName);
		Assert.False(submit.isEnabled);
		Click(Of<UIToggle>(first, "button1"));
		Assert.True(submit.isEnabled);
		Click(Of<UIToggle>(first, "button2"));
		// Both options are in one group, so picking option 2 turns option 1 off.
		Assert.False(Of<UIToggle>(first, "button1").value);

		Click(Tap("OnButtonNext"));
		Frame();
		// Next moves the panel to x = -1100, compared to one decimal place.
		Assert.Equal(-1100f, panel.localPosition.x, 1);
		// The second item has no pick yet, so Submit is off again.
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

		Click(Tap("OnButtonPre"));
		Frame();
		// Pre must bring the panel back to x = 0.
		Assert.Equal(0f, panel.localPosition.x, 1);
	}

	// No checker reads this item: the question plays and the pick is stored, and no mark ever shows.
	[Fact]
	public void DragItem1_StoresThePick()
	{
		Open(typeof(activity_drag_item1));
		Click(Tap("OnButtonSound"));
		Assert.Equal("audioclipQuestion", LastPlayed);
		Click(Field<UIToggle>("button2"));
		Click(Field<UIToggle>("button3"));
		Assert.False(Field<UIToggle>("button2").value);
		Assert.True(Field<UIToggle>("button3").value);
		// Each option's state is stored under its own key as "true" or "false"; option 2 was
		// turned off by the pick of option 3.
		Assert.Equal("false", PlayerPrefs.GetString("activity_0202_02"));
		Assert.Equal("true", PlayerPrefs.GetString("activity_0202_03"));
		for (int i = 1; i <= 3; i++)
			Assert.False(Field<GameObject>("answerWrongSprite" + i).activeSelf);
	}
}
