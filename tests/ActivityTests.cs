using UnityEngine;
using Xunit;

// G4: sound boards, animation players, drawing on and off, show answer, quit, free writing, green marks; and the
// per-button sound pages and CD buttons of G6. Each opens the example's popup from the book and plays it as a user.
public class ActivityTests : BookStage
{
	// Opens the book and the popup as a user does: page PP's activity button K for Activity_PPKK or PPKK_Activity.
	GameObject Show(string popup)
	{
		string number = popup.Replace("Activity", "").Trim('_');
		int page = int.Parse(number.Substring(0, 2));
		OpenBook();
		GoTo(page);
		Program.Act("page_" + page + " OnShowActivityPlayer" + number[3]);
		return GameObject.Find(popup + "(Clone)");
	}

	// Opens the book and a popup that no page opens, as the player's `open` does.
	GameObject Opened(string name)
	{
		OpenBook();
		Program.Act("open " + name);
		return GameObject.Find(name + "(Clone)");
	}

	// Taps the first and the last sound button; each plays its clip.
	static void PlayFirstAndLast(string button, int count)
	{
		Program.Act(button + "1 OnClick");
		Program.Act(button + count + " OnClick");
		Assert.Equal(new[] { "audioclip_01", string.Format("audioclip_{0:00}", count) }, Host.played.GetRange(Host.played.Count - 2, 2));
	}

	// Each button is tagged with its number and hands itself to AudioPlay.
	[Theory]
	[InlineData("Activity_0301", 6)]
	[InlineData("Activity_0501", 4)]
	[InlineData("Activity_0801", 6)]
	[InlineData("Activity_1001", 4)]
	[InlineData("Activity_1301", 6)]
	[InlineData("Activity_2001", 4)]
	[InlineData("Activity_2501", 4)]
	[InlineData("Activity_2801", 6)]
	[InlineData("Activity_3001", 4)]
	[InlineData("Activity_3301", 6)]
	[InlineData("Activity_3501", 4)]
	[InlineData("Activity_3801", 6)]
	[InlineData("Activity_4001", 3)]
	public void SoundBoard_ButtonPlaysItsClip(string popup, int count)
	{
		GameObject root = Show(popup);
		PlayFirstAndLast("ButtonSound", count);
		Assert.True(root.GetComponent<AudioSource>().isPlaying);
	}

	[Theory]
	[InlineData("Activity_0601", 9)]
	[InlineData("Activity_2101", 8)]
	[InlineData("Activity_2601", 10)]
	[InlineData("Activity_3101", 7)]
	[InlineData("Activity_3601", 6)]
	[InlineData("Activity_4101", 6)]
	public void AnimationPlayer_SoundsPlayPauseReset(string popup, int count)
	{
		GameObject root = Show(popup);
		Animator animator = root.GetComponentInChildren<Animator>();
		UIButton playPause = Program.WiredTo(root, "OnButtonPlayPause");
		PlayFirstAndLast("ButtonSound", count);

		Program.Act(popup + " OnButtonPlayPause");
		Assert.Equal(0f, animator.speed);
		Assert.Equal("button_ani_play", playPause.normalSprite);
		Program.Act(popup + " OnButtonPlayPause");
		Assert.Equal(1f, animator.speed);
		Assert.Equal("button_ani_pause", playPause.normalSprite);

		Assert.Empty(Host.Triggers(animator));
		Program.Act(popup + " OnButtonReset");
		Assert.Equal(new[] { "anistart" }, Host.Triggers(animator));
	}

	// The popup's drawing sits on its own camera, as the book's does; the pen starts off.
	[Theory]
	[InlineData("1004_Activity")]
	[InlineData("Activity_1404")]
	[InlineData("Activity_2904")]
	[InlineData("Activity_4004")]
	public void Drawing_PenOnDrawsClearTurnsItOff(string popup)
	{
		OnScreenDrawing drawing = Show(popup).GetComponentInChildren<OnScreenDrawing>();
		Assert.False(drawing.enabled);
		Program.Act("drag 100 100 200 150");
		Assert.Empty(Host.Drawn);

		Program.Act(popup + " OnStartDrawing");
		Assert.True(drawing.enabled);
		Program.Act("drag 100 100 200 150");
		Assert.NotEmpty(Host.Drawn);

		Program.Act(popup + " OnClearDrawing");
		Assert.False(drawing.enabled);
		Program.Act(popup + " OnStartDrawing");
		Assert.Empty(Host.Drawn);
	}

	// Harmless mistake: Clear pressed before anything was drawn, while the pen is still off.
	[Fact]
	public void Drawing_ClearBeforeAnyDrawing()
	{
		OnScreenDrawing drawing = Show("Activity_1404").GetComponentInChildren<OnScreenDrawing>();
		Program.Act("Activity_1404 OnClearDrawing");
		Assert.False(drawing.enabled);
		Program.Act("Activity_1404 OnStartDrawing");
		Program.Act("drag 100 100 200 150");
		Assert.NotEmpty(Host.Drawn);
	}

	[Fact]
	public void A1102_ShowAndHideAnswer()
	{
		GameObject answer = Opened("Activity_1102").GetComponent<Activity_1102>().showAnswer;
		Assert.False(answer.activeSelf);

		Program.Act("Activity_1102 ShowAnswer");
		Assert.True(answer.activeSelf);
		Program.Act("Activity_1102 HideAnswer");
		Assert.False(answer.activeSelf);
	}

	[Fact]
	public void A0404_QuitShowsCursor()
	{
		Show("0404_Activity");
		Cursor.visible = false;

		Program.Act("0404_Activity OnQuit");
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void A0604_WriteRevealReset()
	{
		const string popup = "Activity_0604_CheckAnswer_write";
		var write = Opened(popup).GetComponent<Activity_0604_CheckAnswer_write>();
		UILabel[] inputs = { write.input1, write.input2, write.input3, write.input4 };
		Assert.False(write.answerObject.activeSelf);
		Assert.All(inputs, l => Assert.Equal("", l.text));

		Program.Act("type input1 sun");
		Program.Act("type input4 moon");
		Program.Act(popup + " OnButtonReveal");
		Assert.True(write.answerObject.activeSelf);
		// Harmless mistake: Reveal pressed twice; the button is off after the first press.
		Assert.False(write.revealButton.isEnabled);
		Assert.False(UIHost.Click(write.revealButton.gameObject));

		Program.Act(popup + " OnButtonReset");
		Assert.False(write.answerObject.activeSelf);
		Assert.True(write.revealButton.isEnabled);
		Assert.All(inputs, l => Assert.Equal("", l.text));
	}

	[Fact]
	public void ToggleDisappear_TappedButtonTurnsGreen()
	{
		Opened("Activity_ToggleDisappear");
		Program.Act("Activity_ToggleDisappear ToggleButtonAppear2");
		Program.Act("Activity_ToggleDisappear ToggleButtonAppear5");
		Assert.Equal("correct_image_green", GameObject.Find("Toggle2").GetComponent<UISprite>().spriteName);
		Assert.Equal("correct_image_green", GameObject.Find("Toggle5").GetComponent<UIButton>().normalSprite);
		Assert.Equal("Toggle1", GameObject.Find("Toggle1").GetComponent<UIButton>().normalSprite);
	}

	// Activity_AudioPlay (buttons ButtonSound1..10) and Activity_AudioPlay1 (ButtonAudio1..10); replaces
	// BookTests.AudioPlay_ButtonPlaysItsClip_StopStopsIt.
	[Theory]
	[InlineData("Activity_AudioPlay", "ButtonSound")]
	[InlineData("Activity_AudioPlay1", "ButtonAudio")]
	public void AudioPlay_ButtonPlaysItsClip_StopStopsIt(string page, string button)
	{
		AudioSource audio = Opened(page).GetComponent<AudioSource>();
		PlayFirstAndLast(button, 10);
		Program.Act(page + " AudioStop");
		Assert.False(audio.isPlaying);
	}

	// Over a workbook page too, mp3_cdplay's button opens the CD player on its clip.
	[Fact]
	public void CdPlayer_OpensOverAWorkbookPage()
	{
		OpenBook();
		Program.Act("EBookGameManager OnButtonWorkbook");
		Program.Act("EBookGameManager OnButtonUnits1");
		Program.Act("open mp3_cdplay");
		Program.Act("mp3_cdplay cd_audioplay1");
		Assert.Equal("CDAudioIndex1", LastPlayed);
	}

	// mp3_cdplay's buttons hand its clips to the book's CD player; replaces
	// BookTests.CdPlayer_ClipButtons_PauseVolumeSeekQuit_SecondButtonOpensNothing.
	[Fact]
	public void CdPlayer_ClipButtons_PauseVolumeSeekQuit_SecondButtonOpensNothing()
	{
		Opened("mp3_cdplay");
		Program.Act("mp3_cdplay cd_audioplay1");
		Program.Act("mp3_cdplay cd_audioplay2");
		Assert.Single(Host.Components<AudioPlayer>());
		AudioPlayer player = Host.Components<AudioPlayer>()[0];
		AudioSource audio = book.GetComponent<AudioSource>();
		UIButton play = GameObject.Find("ButtonPlay").GetComponent<UIButton>();
		Assert.Equal("CDAudioIndex1", LastPlayed);
		Assert.Equal("playbar_icon_pause", play.normalSprite);

		Program.Act("AudioPlayer_CD OnButtonPlay");
		Assert.False(audio.isPlaying);
		Assert.Equal("playbar_icon_play", play.normalSprite);
		Program.Act("AudioPlayer_CD OnButtonPlay");
		Assert.True(audio.isPlaying);
		Assert.Equal("playbar_icon_pause", play.normalSprite);

		Program.Act("AudioPlayer_CD OnButtonVolume");
		Assert.True(player.volumeBar.activeSelf);
		Program.Act("slide volumeProgress 0.3");
		Assert.Equal(0.3f, audio.volume);

		// Seeking: the child drags the bar to the middle of the 30 s track.
		Program.Act("slide audioProgress 0.5");
		Wait(0.2f);
		Assert.InRange(audio.time, 15f, 15.5f);

		Program.Act("AudioPlayer_CD OnQuitAudioPlayer");
		Assert.Empty(Host.Components<AudioPlayer>());
		Assert.False(audio.isPlaying);
		Assert.True(GameObject.Find("UIRootCamera").GetComponent<UICamera>().enabled);
	}
}
