/*
 * Drives matching boards the way a child uses them: Open reaches a board from its page or with the
 * player's `open`, then collects its dots, drawn lines and answer lines into parallel arrays where
 * index k is the k-th pair. Match, AssertRevealed, AssertCleared and AssertPopup read those
 * arrays, so Open has to run first in every test. The theory walks each board through a wrong
 * Submit, Reset and a right Submit. The facts cover boards with extra rules: a right dot tapped
 * first, true/false toggles after the lines, and drops into zones.
 */
using UnityEngine;
using Xunit;

// G2: lines drawn from a left dot to a right dot; Submit judges the pairs, Reveal draws the answer lines in red.
public class MatchingTests : BookStage
{
	/// <summary>
	/// Kept for the board's clone name and for AssertSound, which sends "&lt;name&gt;
	/// &lt;handler&gt;" to the player.
	/// </summary>
	string name;
	GameObject root, popup;
	GEAnimNGUI popupAni;
	UIButton submit, reveal, reset;
	UIButton[] left, right;
	LineRenderer[] lines, answers;

	// The board as a user reaches it: page NN's activity button Y opens Activity_NNXY; page 0 is the player's
	// `open`, for a class no page opens. Its parts are the example popup's: dots, lines and answer lines.
	void Open(string activity, int page, params string[] answerLines)
	{
		name = activity;
		OpenBook();
		if (page > 0) {
			GoTo(page);
			// The button number is the name's last character, so "Activity_1403" on page 14 sends
			// "page_14 OnShowActivityPlayer3".
			Program.Act("page_" + page + " OnShowActivityPlayer" + name[name.Length - 1]);
		} else
			Program.Act("open " + name);
		Wait(1f);
		// Unity names instantiated copies with a "(Clone)" suffix, so this finds the board that
		// was just opened.
		root = GameObject.Find(name + "(Clone)");
		popup = Part<UISprite>("SuccessImage").gameObject;
		popupAni = popup.GetComponent<GEAnimNGUI>();
		submit = Part<UIButton>("ButtonSubmit");
		reveal = Part<UIButton>("ButtonReveal");
		reset = Part<UIButton>("ButtonReset");
		// The pair count comes from the answer lines given. Pair k uses "buttonk" on the left,
		// "buttonk_1" on the right and "linek" for the child's line; for k = 2 these are
		// "button2", "button2_1" and "line2".
		int n = answerLines.Length;
		left = new UIButton[n];
		right = new UIButton[n];
		lines = new LineRenderer[n];
		answers = new LineRenderer[n];
		for (int k = 1; k <= n; k++) {
			left[k - 1] = Part<UIButton>("button" + k);
			right[k - 1] = Part<UIButton>("button" + k + "_1");
			lines[k - 1] = Part<LineRenderer>("line" + k);
			answers[k - 1] = Part<LineRenderer>(answerLines[k - 1]);
		}
	}

	/// <summary>
	/// Transform.Find only looks under the board's root. A missing part makes GetComponent run on
	/// null and throws there.
	/// </summary>
	T Part<T>(string part) where T : Component { return root.transform.Find(part).GetComponent<T>(); }

	static string Sprite(UIButton b) { return b.GetComponent<UISprite>().spriteName; }

	/// <summary>
	/// Only x and y are compared, so a line drawn at a different depth from its dots still passes.
	/// </summary>
	static void AssertLine(LineRenderer line, UIButton from, UIButton to)
	{
		Vector3[] ends = Host.Positions(line);
		Assert.Equal((Vector2)from.transform.position, (Vector2)ends[0]);
		Assert.Equal((Vector2)to.transform.position, (Vector2)ends[1]);
	}

	/// <summary>
	/// A line counts as drawn only when its two ends differ; cleared lines have both ends on one
	/// point.
	/// </summary>
	static bool Drawn(LineRenderer line) { return Host.Positions(line)[0] != Host.Positions(line)[1]; }

	// Each left dot k to the right dot k + shift (wrapping round), as a child taps them.
	void Match(int shift)
	{
		for (int k = 0; k < left.Length; k++) {
			// With 3 pairs and shift 1, the pairs are 0→1, 1→2 and 2→0, so every pair is wrong.
			// Shift 0 joins k to k, which is the answer AssertRevealed expects.
			UIButton from = left[k], to = right[(k + shift) % left.Length];
			// Checked before each pair, so Submit must stay off until the last pair is drawn;
			// callers check it after that.
			Assert.False(submit.isEnabled);
			Click(from);
			Assert.Equal("dot_blue", Sprite(from));
			Click(to);
			Assert.Equal("dot_blue", Sprite(to));
			// Both dots of a drawn pair are disabled, so neither can start or end a second line.
			Assert.False(from.isEnabled || to.isEnabled);
			AssertLine(lines[k], from, to);
		}
	}

	// The popup shows, and slides in where it has an animation (2903 only shows its image).
	void AssertPopup(string sprite, string clip)
	{
		Wait(0.5f);
		// Boards without an animation only show the image; for them, activeSelf alone decides.
		Assert.True(popup.activeSelf && (popupAni == null || UIHost.IsIn(popupAni)));
		Assert.Equal(sprite, popup.GetComponent<UISprite>().spriteName);
		Assert.Equal(clip, LastPlayed);
		Wait(3f);
		// At 3.5 s after Submit the popup is gone again.
		Assert.False(popup.activeSelf && (popupAni == null || UIHost.IsIn(popupAni)));
	}

	void AssertRevealed()
	{
		for (int k = 0; k < left.Length; k++) {
			// Answer line k always joins left k to right k, whatever the child drew.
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
		// The player runs the named handler on the board, as its sound button would.
		Program.Act(name + " " + handler);
		Assert.Equal("audioclip_01", LastPlayed);
	}

	[Theory]
	[InlineData("Activity_0403_script", 0, "OnButtonSound01", "line4", "line5", "line6")]
	[InlineData("Activity_0603", 0, null, "answerline1", "answerline2")]
	[InlineData("Activity_0903_matching_8", 0, null, "line9", "line10", "line11", "line12", "line13", "line14", "line15", "line16")]
	[InlineData("Activity_1403", 14, "OnButtonSound01", "line5", "line6", "line7", "line8")]
	[InlineData("Activity_1903", 19, "OnButtonSound01", "line5", "line6", "line7")]
	[InlineData("Activity_2703", 0, null, "line5", "line6", "line7")]
	[InlineData("Activity_3404", 34, null, "line11", "line22", "line33", "line44", "line55", "line66")]
	[InlineData("Activity_3804_matching6", 0, null, "line11", "line21", "line31", "line41", "line51", "line61")]
	public void Match_SubmitRevealsAndReset(string activity, int page, string sound, params string[] answerLines)
	{
		Open(activity, page, answerLines);
		if (sound != null)
			AssertSound(sound);

		// A full wrong answer enables Submit. Submitting it turns Reveal off and shows the answers
		// at once.
		Match(1);
		Assert.True(submit.isEnabled);
		Click(submit);
		Assert.False(reveal.isEnabled);
		AssertRevealed();
		AssertPopup("activity_popup_sorry", "wrong");

		// Reset has to bring the board back to the untouched state before the right answer is
		// tried.
		Click(reset);
		AssertCleared();
		Match(0);
		Click(submit);
		AssertPopup("activity_correct", "correct");
	}

	[Fact]
	public void A0603_RightDotFirstDrawsNothing()
	{
		Open("Activity_0603", 0, "answerline1", "answerline2");
		Click(right[0]);
		Assert.False(Drawn(lines[0]) || Drawn(lines[1]));
		// A right dot tapped with no left dot chosen keeps its own sprite name instead of
		// "dot_blue".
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
		Open("Activity_2403", 24, "line5", "line6", "line7");
		// Toggle "buttonqo" is question q, option o, stored at [q-1, o-1].
		var toggles = new UIToggle[3, 2];
		for (int q = 1; q <= 3; q++)
			for (int o = 1; o <= 2; o++)
				toggles[q - 1, o - 1] = Part<UIToggle>("button" + q + o);
		AssertSound("OnButtonSound01");

		Match(0);
		Assert.False(submit.isEnabled);
		Click(toggles[0, 0]);
		Click(toggles[1, 1]);
		Assert.False(submit.isEnabled);
		// The picks are 1, 2, 2. The revealed state shows option 1 for question 3, so this answer
		// is wrong even though the lines are right.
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
		Open("Activity_2903", 29, "line5", "line6", "line7");
		var activity = root.GetComponent<Activity_2903>();
		GameObject grid = activity.activityGrid;
		GameObject[] zones = { activity.zone1, activity.zone2, activity.zone3 };
		AssertSound("OnButtonSound1");

		// Moves the first of the grid's three items into zone 1, which plays that zone's clip.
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
		// Reveal places every item, leaving the grid empty and one item in each zone.
		Assert.Equal(0, grid.transform.childCount);
		foreach (GameObject zone in zones)
			Assert.Equal(1, zone.transform.childCount);
		Click(reset);
		// Reset's return of the items to the grid is only counted after a frame.
		Frame();
		AssertCleared();
		Assert.Equal(3, grid.transform.childCount);
		Assert.Equal(0, zones[0].transform.childCount);
	}
}
