using System;
using UnityEngine;
using Xunit;

// G2: lines drawn from a left dot to a right dot; Submit judges the pairs, Reveal draws the answer lines in red.
public class MatchingTests : Stage
{
	MonoBehaviour activity;
	GameObject root, popup;
	GEAnimNGUI popupAni;
	UIButton submit, reveal, reset;
	UIButton[] left, right;
	LineRenderer[] lines, answers;

	// The activity as its prefab holds it: the popup, the buttons, dots at distinct places, the child's lines
	// line1..n and the answer lines.
	void Build(Type activityType, params string[] answerLines)
	{
		root = Make("Activity");
		root.SetActive(false);
		Add<AudioSource>(root);
		activity = (MonoBehaviour)root.AddComponent(activityType);
		popup = Make("SuccessImage", root);
		Add<UISprite>(popup);
		popupAni = Add<GEAnimNGUI>(popup);
		Set(activity, "SuccessImage", popup);
		Set(activity, "SuccessImageAni", popupAni);
		submit = Button("ButtonSubmit", root, activity, "OnButtonSubmit");
		reveal = Button("ButtonReveal", root, activity, "OnButtonReveal");
		reset = Button("ButtonReset", root, activity, "OnButtonReset");
		Set(activity, "button_submit", submit);
		Set(activity, "submitButton", submit);
		Set(activity, "button_reveal", reveal);
		Set(activity, "revealButton", reveal);
		Set(activity, "resetButton", reset);
		Set(activity, "correctSound", Clip("correct"));
		Set(activity, "wrongSound", Clip("wrong"));
		Set(activity, "audioclip_01", Clip("audioclip_01"));
		int n = answerLines.Length;
		left = new UIButton[n];
		right = new UIButton[n];
		lines = new LineRenderer[n];
		answers = new LineRenderer[n];
		for (int k = 1; k <= n; k++) {
			left[k - 1] = Dot("button" + k, "OnButton" + k, -200, k);
			right[k - 1] = Dot("button" + k + "_1", "OnButton" + k + "_1", 200, k);
			lines[k - 1] = Line("line" + k);
			answers[k - 1] = Line(answerLines[k - 1]);
		}
		root.SetActive(true);
		Frame();
		Wait(1f);
	}

	UIButton Dot(string name, string handler, float x, int row)
	{
		UIButton dot = Button(name, root, activity, handler);
		dot.transform.position = new Vector3(x, 100 * row, 0);
		Set(activity, name, dot);
		return dot;
	}

	LineRenderer Line(string name)
	{
		LineRenderer line = Add<LineRenderer>(Make(name, root));
		Set(activity, name, line);
		return line;
	}

	static string Sprite(UIButton b) { return b.GetComponent<UISprite>().spriteName; }

	static void AssertLine(LineRenderer line, UIButton from, UIButton to)
	{
		Vector3[] ends = Host.Positions(line);
		Assert.Equal((Vector2)from.transform.position, (Vector2)ends[0]);
		Assert.Equal((Vector2)to.transform.position, (Vector2)ends[1]);
	}

	static bool Drawn(LineRenderer line) { return Host.Positions(line)[0] != Host.Positions(line)[1]; }

	// Each left dot k to the right dot k + shift (wrapping round), as a child taps them.
	void Match(int shift)
	{
		for (int k = 0; k < left.Length; k++) {
			UIButton from = left[k], to = right[(k + shift) % left.Length];
			Assert.False(submit.isEnabled);
			Click(from);
			Assert.Equal("dot_blue", Sprite(from));
			Click(to);
			Assert.Equal("dot_blue", Sprite(to));
			Assert.False(from.isEnabled || to.isEnabled);
			AssertLine(lines[k], from, to);
		}
	}

	void AssertPopup(string sprite, string clip)
	{
		Wait(0.5f);
		Assert.True(popup.activeSelf && UIHost.IsIn(popupAni));
		Assert.Equal(sprite, popup.GetComponent<UISprite>().spriteName);
		Assert.Equal(clip, LastPlayed);
		Wait(3f);
		Assert.False(popup.activeSelf && UIHost.IsIn(popupAni));
	}

	void AssertRevealed()
	{
		for (int k = 0; k < left.Length; k++) {
			AssertLine(answers[k], left[k], right[k]);
			Assert.Equal("dot_red", Sprite(left[k]));
			Assert.Equal("dot_red", Sprite(right[k]));
			Assert.False(left[k].isEnabled);
		}
		Assert.False(submit.isEnabled);
	}

	void AssertCleared()
	{
		for (int k = 0; k < left.Length; k++) {
			Assert.False(Drawn(lines[k]) || Drawn(answers[k]));
			Assert.Equal("dot", Sprite(left[k]));
			Assert.Equal("dot", Sprite(right[k]));
			Assert.True(left[k].isEnabled && right[k].isEnabled);
		}
		Assert.False(submit.isEnabled);
		Assert.True(reveal.isEnabled);
	}

	void AssertSound(string handler)
	{
		Click(Button("Sound", root, activity, handler));
		Assert.Equal("audioclip_01", LastPlayed);
	}

	[Theory]
	[InlineData(typeof(Activity_0403_script), "OnButtonSound01", "line4", "line5", "line6")]
	[InlineData(typeof(Activity_0603), null, "answerline1", "answerline2")]
	[InlineData(typeof(Activity_0903_matching_8), null, "line9", "line10", "line11", "line12", "line13", "line14", "line15", "line16")]
	[InlineData(typeof(Activity_1403), "OnButtonSound01", "line5", "line6", "line7", "line8")]
	[InlineData(typeof(Activity_1903), "OnButtonSound01", "line5", "line6", "line7")]
	[InlineData(typeof(Activity_2703), null, "line5", "line6", "line7")]
	[InlineData(typeof(Activity_3404), null, "line11", "line22", "line33", "line44", "line55", "line66")]
	[InlineData(typeof(Activity_3804_matching6), null, "line11", "line21", "line31", "line41", "line51", "line61")]
	public void Match_SubmitRevealsAndReset(Type activityType, string sound, params string[] answerLines)
	{
		Build(activityType, answerLines);
		if (sound != null)
			AssertSound(sound);

		Match(1);
		Assert.True(submit.isEnabled);
		Click(submit);
		Assert.False(reveal.isEnabled);
		AssertRevealed();
		AssertPopup("activity_popup_sorry", "wrong");

		Click(reset);
		AssertCleared();
		Match(0);
		Click(submit);
		AssertPopup("activity_correct", "correct");
	}

	[Fact]
	public void A0603_RightDotFirstDrawsNothing()
	{
		Build(typeof(Activity_0603), "answerline1", "answerline2");
		Click(right[0]);
		Assert.False(Drawn(lines[0]) || Drawn(lines[1]));
		Assert.Equal("button1_1", Sprite(right[0]));

		Click(left[0]);
		Click(right[0]);
		AssertLine(lines[0], left[0], right[0]);
		Assert.False(submit.isEnabled);
	}

	// Lines first, then the three true/false answers: Submit comes with the last answer; a wrong answer is sorry.
	[Fact]
	public void A2403_LinesThenAnswers()
	{
		Build(typeof(Activity_2403), "line5", "line6", "line7");
		var toggles = new UIToggle[3, 2];
		for (int q = 1; q <= 3; q++)
			for (int o = 1; o <= 2; o++) {
				UIToggle toggle = toggles[q - 1, o - 1] = Add<UIToggle>(Make("button" + q + o, root));
				toggle.group = q;
				toggle.onChange.Add(new EventDelegate(activity, "OnButtonAnswer" + q + "_" + o));
				Set(activity, "button" + q + o, toggle);
			}
		Set(activity, "isAnswer_num1", 1);
		Set(activity, "isAnswer_num2", 2);
		Set(activity, "isAnswer_num3", 1);
		AssertSound("OnButtonSound01");

		Match(0);
		Assert.False(submit.isEnabled);
		Click(toggles[0, 0]);
		Click(toggles[1, 1]);
		Assert.False(submit.isEnabled);
		Click(toggles[2, 1]);
		Assert.True(submit.isEnabled);
		Click(submit);
		AssertPopup("activity_popup_sorry", "wrong");

		Click(reveal);
		AssertRevealed();
		Assert.True(toggles[0, 0].value && toggles[1, 1].value && toggles[2, 0].value);
		Click(reset);
		AssertCleared();
		foreach (UIToggle toggle in toggles)
			Assert.False(toggle.value);
	}

	// Three items dropped into zones beside three pairs of dots; the popup judges the lines only.
	[Fact]
	public void A2903_DropsAndLines()
	{
		Build(typeof(Activity_2903), "line5", "line6", "line7");
		GameObject grid = Make("Grid", root);
		Add<UIGrid>(grid);
		Set(activity, "activityGrid", grid);
		var zones = new GameObject[3];
		for (int i = 1; i <= 3; i++) {
			GameObject item = Host.Prefab("items/item" + i);
			Add<UISprite>(item);
			Add<BoxCollider>(item);
			Add<activity_drag_item>(item).itemNumber = i;
			zones[i - 1] = Make("Zone" + i, root);
			Add<BoxCollider>(zones[i - 1]);
			var zone = Add<activity_2903_drop_zone>(zones[i - 1]);
			zone.itemNumber = i;
			zone.droppedItemPrefab = Host.Prefab("items/placed" + i);
			zone.rightAudio = Clip("zone" + i);
			Set(activity, "itemprefab" + i, item);
			Set(activity, "zone" + i, zones[i - 1]);
			NGUITools.AddChild(grid, item);
		}
		Frame();
		AssertSound("OnButtonSound1");

		UIHost.Drop(grid.transform.GetChild(0).gameObject, zones[0]);
		Frame();
		Assert.Equal(1, zones[0].transform.childCount);
		Assert.Equal(2, grid.transform.childCount);
		Assert.Equal("zone1", LastPlayed);
		Match(0);
		Assert.True(submit.isEnabled);
		Click(submit);
		AssertPopup("activity_correct", "correct");

		Click(reveal);
		AssertRevealed();
		Assert.Equal(0, grid.transform.childCount);
		foreach (GameObject zone in zones)
			Assert.Equal(1, zone.transform.childCount);
		Click(reset);
		Frame();
		AssertCleared();
		Assert.Equal(3, grid.transform.childCount);
		Assert.Equal(0, zones[0].transform.childCount);
	}
}
