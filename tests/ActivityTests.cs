using System;
using UnityEngine;
using Xunit;

// G4: sound boards, animation players, drawing on and off, show answer, quit, free writing, green marks.
public class ActivityTests : Stage
{
	MonoBehaviour activity;
	GameObject root;

	void Build(Type activityType)
	{
		root = Make("Activity");
		Add<AudioSource>(root);
		activity = (MonoBehaviour)root.AddComponent(activityType);
	}

	// Clips audioclip_01..n named clip1..n, and a button for each.
	UIButton[] SoundButtons(int count, Func<int, string> method)
	{
		var buttons = new UIButton[count + 1];
		for (int i = 1; i <= count; i++) {
			Set(activity, "audioclip_" + i.ToString("00"), Clip("clip" + i));
			buttons[i] = Button("ButtonSound" + i, root, activity, method(i));
		}
		return buttons;
	}

	// Each button is tagged with its number and hands itself to AudioPlay.
	[Theory]
	[InlineData(typeof(Activity_0301), 6)]
	[InlineData(typeof(Activity_0501), 4)]
	[InlineData(typeof(Activity_0801), 6)]
	[InlineData(typeof(Activity_1001), 4)]
	[InlineData(typeof(Activity_1301), 6)]
	[InlineData(typeof(Activity_2001), 4)]
	[InlineData(typeof(Activity_2501), 4)]
	[InlineData(typeof(Activity_2801), 6)]
	[InlineData(typeof(Activity_3001), 4)]
	[InlineData(typeof(Activity_3301), 6)]
	[InlineData(typeof(Activity_3501), 4)]
	[InlineData(typeof(Activity_3801), 6)]
	[InlineData(typeof(Activity_4001), 3)]
	public void SoundBoard_ButtonPlaysItsClip(Type type, int count)
	{
		Build(type);
		UIButton[] buttons = SoundButtons(count, i => "AudioPlay");
		for (int i = 1; i <= count; i++) {
			buttons[i].tag = i.ToString();
			buttons[i].onClick[0].parameters[0].obj = buttons[i].gameObject;
		}
		Frame();

		Click(buttons[1]);
		Click(buttons[count]);
		Assert.Equal(new[] { "clip1", "clip" + count }, Host.played);
		Assert.True(root.GetComponent<AudioSource>().isPlaying);
	}

	[Theory]
	[InlineData(typeof(Activity_0601), 9)]
	[InlineData(typeof(Activity_2101), 8)]
	[InlineData(typeof(Activity_2601), 10)]
	[InlineData(typeof(Activity_3101), 7)]
	[InlineData(typeof(Activity_3601), 6)]
	[InlineData(typeof(Activity_4101), 6)]
	public void AnimationPlayer_SoundsPlayPauseReset(Type type, int count)
	{
		Build(type);
		UIButton[] sounds = SoundButtons(count, i => "OnButtonSound" + i);
		Animator animator = Add<Animator>(Make("Animation", root));
		UIButton playPause = Button("button_ani_pause", root, activity, "OnButtonPlayPause");
		UIButton reset = Button("ButtonReset", root, activity, "OnButtonReset");
		Set(activity, "activity_animator", animator);
		Set(activity, "button_play_pause", playPause);
		Frame();

		Click(sounds[1]);
		Click(sounds[count]);
		Assert.Equal(new[] { "clip1", "clip" + count }, Host.played);

		Click(playPause);
		Assert.Equal(0f, animator.speed);
		Assert.Equal("button_ani_play", playPause.normalSprite);
		Click(playPause);
		Assert.Equal(1f, animator.speed);
		Assert.Equal("button_ani_pause", playPause.normalSprite);

		Assert.Empty(Host.Triggers(animator));
		Click(reset);
		Assert.Equal(new[] { "anistart" }, Host.Triggers(animator));
	}

	OnScreenDrawing drawing;
	UIButton startDrawing, clearDrawing;

	// The page's drawing sits on the rendering camera; the activity holds it in its field.
	void BuildDrawing(Type activityType)
	{
		GameObject cam = Make("UIRootCamera");
		Add<Camera>(cam);
		drawing = Add<OnScreenDrawing>(cam);
		Build(activityType);
		Set(activity, "drawing", drawing);
		startDrawing = Button("ButtonStartDrawing", root, activity, "OnStartDrawing");
		clearDrawing = Button("ButtonClearDrawing", root, activity, "OnClearDrawing");
	}

	// A press and a drag of the mouse over frames, then the release.
	static void Stroke()
	{
		Host.Mouse(new Vector3(100, 100, 0), true);
		Frame();
		Host.Mouse(new Vector3(200, 150, 0), true);
		Frame();
		Host.Mouse(new Vector3(200, 150, 0), false);
		Frame();
	}

	[Theory]
	[InlineData(typeof(Activity_1004))]
	[InlineData(typeof(Activity_1404))]
	[InlineData(typeof(Activity_2904))]
	[InlineData(typeof(Activity_4004))]
	public void Drawing_PenOnDrawsClearTurnsItOff(Type type)
	{
		BuildDrawing(type);
		Frame();
		Assert.False(drawing.enabled);
		Stroke();
		Assert.Empty(Host.Drawn);

		Click(startDrawing);
		Assert.True(drawing.enabled);
		Stroke();
		Assert.NotEmpty(Host.Drawn);

		Click(clearDrawing);
		Assert.False(drawing.enabled);
		Click(startDrawing);
		Frame();
		Assert.Empty(Host.Drawn);
	}

	// Harmless mistake: Clear pressed before anything was drawn, while the book still has the pen off.
	[Fact]
	public void Drawing_ClearBeforeAnyDrawing()
	{
		BuildDrawing(typeof(Activity_1404));
		drawing.enabled = false;
		Frame();

		Click(clearDrawing);
		Assert.False(drawing.enabled);
		Click(startDrawing);
		Stroke();
		Assert.NotEmpty(Host.Drawn);
	}

	[Fact]
	public void A1102_ShowAndHideAnswer()
	{
		Build(typeof(Activity_1102));
		GameObject answer = Make("ShowAnswer", root);
		Set(activity, "showAnswer", answer);
		UIButton show = Button("ButtonShowAnswer", root, activity, "ShowAnswer");
		UIButton hide = Button("ButtonHideAnswer", root, activity, "HideAnswer");
		Frame();
		Assert.False(answer.activeSelf);

		Click(show);
		Assert.True(answer.activeSelf);
		Click(hide);
		Assert.False(answer.activeSelf);
	}

	[Fact]
	public void A0404_QuitShowsCursor()
	{
		Build(typeof(Activity_0404));
		UIButton quit = Button("ButtonQuit", root, activity, "OnQuit");
		Frame();
		Cursor.visible = false;

		Click(quit);
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void A0604_WriteRevealReset()
	{
		Build(typeof(Activity_0604_CheckAnswer_write));
		GameObject answer = Make("Answer", root);
		UIButton reveal = Button("ButtonReveal", root, activity, "OnButtonReveal");
		UIButton reset = Button("ButtonReset", root, activity, "OnButtonReset");
		Set(activity, "answerObject", answer);
		Set(activity, "revealButton", reveal);
		Set(activity, "resetButton", reset);
		var inputs = new UILabel[4];
		for (int i = 0; i < 4; i++) {
			inputs[i] = Add<UILabel>(Make("Input" + (i + 1), root));
			inputs[i].text = "Label";
			Set(activity, "input" + (i + 1), inputs[i]);
		}
		Frame();
		Assert.False(answer.activeSelf);
		Assert.All(inputs, l => Assert.Equal("", l.text));

		inputs[0].text = "sun";
		inputs[3].text = "moon";
		Click(reveal);
		Assert.True(answer.activeSelf);
		// Harmless mistake: Reveal pressed twice; the button is off after the first press.
		Assert.False(reveal.isEnabled);
		Assert.False(UIHost.Click(reveal.gameObject));

		Click(reset);
		Assert.False(answer.activeSelf);
		Assert.True(reveal.isEnabled);
		Assert.All(inputs, l => Assert.Equal("", l.text));
	}

	[Fact]
	public void ToggleDisappear_TappedButtonTurnsGreen()
	{
		Build(typeof(Activity_ToggleDisappear));
		var toggles = new UIButton[6];
		for (int i = 1; i <= 5; i++) {
			toggles[i] = Button("Toggle" + i, root, activity, "ToggleButtonAppear" + i);
			Set(activity, "toggle" + i, toggles[i].gameObject);
		}
		Frame();

		Click(toggles[2]);
		Click(toggles[5]);
		Assert.Equal("correct_image_green", toggles[2].GetComponent<UISprite>().spriteName);
		Assert.Equal("correct_image_green", toggles[5].normalSprite);
		Assert.Equal("Toggle1", toggles[1].normalSprite);
	}
}
