/*
 * Tests the book through the scenes that Scenes.Start builds: the title menu, page turning, unit
 * lists, full screen, the thumbnail scroll menu, the Escape quit popup, close buttons, and the CD,
 * song and flashcard players. It also tests the command player's own rules for hidden buttons and
 * unknown objects. Each test acts as a user through UIHost clicks, Host keys and Program.Act
 * commands. It then advances time with Frame and Wait so page turns, animations and destroys
 * finish before asserting. Tap, Turned, Arrows and Thumbnails wrap the repeated steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The book, through the example's scenes as the start builds them.
public class BookTests : BookStage
{
	[Fact]
	public void Start_OpensBookOnPage0_NextTurnsToPage1()
	{
		OpenBook();
		Assert.Equal("page_0(Clone)", book.model.name);
		Assert.Same(book.modelRoot.transform, book.model.transform.parent);

		GameObject page0 = book.model;
		UIHost.Click(book.nextButtonSprite);
		Assert.Equal("page_1(Clone)", book.model.name);
		Assert.Same(book.modelRoot.transform, book.model.transform.parent);
		// The next click swaps the model at once and plays openbook, but the old page still exists
		// until about 0.3 s later; after that only the new page is left under modelRoot.
		Assert.Equal("openbook", LastPlayed);
		Assert.True(page0 != null);
		Wait(0.3f);
		Assert.True(page0 == null);
		Assert.Equal(1, book.modelRoot.transform.childCount);
	}

	// The player's tap is a press of the mouse too: the pen's undo takes the tap's own line and the stroke before.
	[Fact]
	public void Player_TapIsAPress_UndoTakesTheLastStroke()
	{
		OpenBook();
		Program.Act("EBookGameManager OnButtonToolbox");
		Program.Act("EBookGameManager OnButtonToolboxPencil");
		// Each drag adds lines to Host.Drawn, and OnButtonReset removes only the last stroke, so
		// the count falls back to what the first drag left.
		Program.Act("drag 100 100 200 100");
		int firstStroke = Host.Drawn.Count;
		Program.Act("drag 100 300 200 300");
		Assert.True(Host.Drawn.Count > firstStroke);
		Program.Act("EBookGameManager OnButtonReset");
		Assert.Equal(firstStroke, Host.Drawn.Count);
	}

	// A hidden button takes no tap, and its handler gets no message instead: the last page is not turned again.
	[Fact]
	public void Player_HiddenNextButtonTurnsNoPage()
	{
		OpenBook();
		GoTo(42);
		GameObject last = book.model;
		Assert.False(book.nextButtonSprite.activeSelf);
		// Page 42 has its next arrow hidden, so this command must change nothing even after a page
		// turn's worth of waiting.
		Program.Act("EBookGameManager OnClickButtonNext");
		Wait(0.5f);
		Assert.Same(last, book.model);
	}

	// A slide or typing that names no object is reported, and the player goes on.
	[Fact]
	public void Player_SlideOrTypeOnNoObject_IsReported()
	{
		OpenBook();
		TextWriter console = Console.Out;
		var log = new StringWriter();
		// The console is captured so the player's reports can be read, and it is restored before
		// the asserts run.
		Console.SetOut(log);
		Program.Act("slide volumeProgres 0.3");
		Program.Act("type nolabel hello");
		Console.SetOut(console);
		Assert.Contains("no object volumeProgres", log.ToString());
		Assert.Contains("no object nolabel", log.ToString());
	}

	// Taps the scene's button wired to that handler of the target.
	void Tap(MonoBehaviour target, string method) { Assert.True(UIHost.Click(Program.WiredTo(target.gameObject, method).gameObject)); }

	// The page turn is over and that page is the book's model.
	void Turned(string page)
	{
		// Half a second covers the page turn; Turned("page_42") then expects the model named
		// "page_42(Clone)".
		Wait(0.5f);
		Assert.Equal(page + "(Clone)", book.model.name);
	}

	// Which of the previous and next arrows show.
	void Arrows(bool previous, bool next)
	{
		Assert.Equal(previous, book.preButtonSprite.activeSelf);
		Assert.Equal(next, book.nextButtonSprite.activeSelf);
	}

	[Fact]
	public void Menu_WorkbookOnlyLogs_StudentBookOpensTheBook()
	{
		Scenes.Start();
		Frame();
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		UIHost.Click(GameObject.Find("ButtonWorkBook"));
		Frame();
		Console.SetOut(console);
		// On the title menu the workbook button only writes its handler name, and no book manager
		// appears.
		Assert.Equal("OnButtonWorkBook", log.ToString().Trim());
		Assert.Null(GameObject.Find("EBookGameManager"));

		UIHost.Click(GameObject.Find("ButtonStudentBook"));
		Frame(2);
		// The student book replaces the menu scene within two frames and opens on page 0.
		Assert.Null(GameObject.Find("MenuManager"));
		Assert.Equal("page_0(Clone)", GameObject.Find("EBookGameManager").GetComponent<EBookGameManager>().model.name);
	}

	[Fact]
	public void Pages_TurnBothWays_ArrowsHiddenAtTheEnds_LogoGoesToPage1()
	{
		OpenBook();
		Arrows(false, true);
		GoTo(41);
		// From page 41, next reaches page 42, where only the previous arrow shows.
		UIHost.Click(book.nextButtonSprite);
		Turned("page_42");
		Arrows(true, false);
		UIHost.Click(book.preButtonSprite);
		Assert.Equal("openbook", LastPlayed);
		Turned("page_41");
		Arrows(true, true);

		// The logo always goes to page_1, and one previous turn from there reaches page 0 with the
		// starting arrows.
		Tap(book, "OnButtonLogo");
		Turned("page_1");
		UIHost.Click(book.preButtonSprite);
		Turned("page_0");
		Arrows(false, true);

		Tap(book, "OnButtonWorkbook");
		Tap(book, "OnButtonUnits1");
		Turned("workbook_1");
		Arrows(false, true);
		Tap(book, "OnButtonWorkbook");
		// Unit 8 of the workbook opens workbook_22, and two next turns reach workbook_24, the last
		// page, which has no next arrow.
		Tap(book, "OnButtonUnits8");
		Turned("workbook_22");
		UIHost.Click(book.nextButtonSprite);
		Turned("workbook_23");
		UIHost.Click(book.nextButtonSprite);
		Turned("workbook_24");
		Arrows(true, false);

		Tap(book, "OnButtonWorkbook");
		Tap(book, "OnButtonUnits5");
		Turned("workbook_13");
		Tap(book, "OnButtonStudent");
		Tap(book, "OnButtonUnits3");
		Turned("page_13");
	}

	// Another list is open; this one slides in over it, out, in again, and its unit 8 opens what it lists.
	[Theory]
	[InlineData("OnButtonStudent", "UnitListStudent", "page_38(Clone)")]
	[InlineData("OnButtonWorkbook", "UnitListWorkbook", "workbook_22(Clone)")]
	[InlineData("OnButtonSongAndChants", "UnitListSong", "AudioPlayer_Song_8(Clone)")]
	[InlineData("OnButtonFlashcard", "UnitListFlash", "FlashCardPlayer(Clone)")]
	[InlineData("OnButtonBoardgame", "UnitListBoardGame", "BoardGame_08(Clone)")]
	[InlineData("OnButtonUnitListLeft", "UnitListUnit", "page_8(Clone)")]
	public void UnitList_SlidesInAndOut_UnitOpensItsPageOrPlayer(string button, string field, string opened)
	{
		OpenBook();
		// The list is read through reflection, so each row's field must be a public field of
		// EBookGameManager.
		var list = (GEAnimNGUI)typeof(EBookGameManager).GetField(field).GetValue(book);
		bool song = field == "UnitListSong";
		// The song list is opened first, or the student list when the row is the song list, so the
		// row's list always slides in over a different open list.
		GEAnimNGUI other = song ? book.UnitListStudent : book.UnitListSong;
		Assert.False(UIHost.IsIn(list) || UIHost.IsIn(other));
		Tap(book, song ? "OnButtonStudent" : "OnButtonSongAndChants");
		Tap(book, button);
		Assert.True(UIHost.IsIn(list));
		Assert.False(UIHost.IsIn(other));
		// A second tap on the same button slides the list out, and a third slides it in again.
		Tap(book, button);
		Assert.False(UIHost.IsIn(list));
		Tap(book, button);
		Assert.True(UIHost.IsIn(list));

		Tap(book, "OnButtonUnits8");
		// Unit 8 closes the list, and the wait lets the page or player open before its clone is
		// looked up.
		Wait(0.5f);
		Assert.False(UIHost.IsIn(list));
		Assert.NotNull(GameObject.Find(opened));
	}

	[Fact]
	public void FullScreen_TogglesTheWindowAndTheZoomIcon()
	{
		OpenBook();
		UIButton zoom = GameObject.Find("ButtonChangeWindow").GetComponent<UIButton>();
		Tap(book, "OnChangeScreen");
		Assert.True(Screen.fullScreen);
		Assert.Equal("zoomminusbutton", zoom.normalSprite);
		Tap(book, "OnChangeScreen");
		Assert.False(Screen.fullScreen);
		Assert.Equal("zoomplusbutton", zoom.normalSprite);
	}

	string Thumbnails()
	{
		var sprites = new List<string>();
		// Joins each grid item as name:sprite with spaces, for example "3:p3 4:p4".
		foreach (Transform item in book.ScrollViewGrid)
			sprites.Add(item.name + ":" + item.Find("image").GetComponent<UISprite>().spriteName);
		return string.Join(" ", sprites);
	}

	[Fact]
	public void ScrollMenu_ShowsTheUnitsThumbnails_ArrowsSwitchUnit_TapOpensThePage()
	{
		OpenBook();
		GoTo(2);
		Tap(book, "OnButtonScrollView");
		Frame();
		// On page 2 the scroll button brings no Blind overlay and both arrows stay, unlike on page
		// 7 below.
		Assert.Null(GameObject.Find("Blind(Clone)"));
		Arrows(true, true);

		GoTo(7);
		// A clip is started first so the test can check that opening the menu stops the book's
		// sound.
		book.SoundPlay(Clip("page7"));
		Tap(book, "OnButtonScrollView");
		Frame();
		Assert.True(UIHost.IsIn(book.ScrollMenu));
		Assert.NotNull(GameObject.Find("Blind(Clone)"));
		Assert.False(book.GetComponent<AudioSource>().isPlaying);
		Arrows(false, false);
		// Page 7's menu lists pages 3 to 7, marks 7 as current, hides the left unit arrow and
		// labels the right one Unit 2.
		Assert.Equal("3:p3 4:p4 5:p5 6:p6 7:p7", Thumbnails());
		Assert.Equal("thumnail_current_bg", GameObject.Find("7").transform.Find("imageBG").GetComponent<UISprite>().spriteName);
		Assert.False(book.ScrollUnitLeft.activeSelf);
		Assert.Equal("Unit 2", book.ScrollUnitRightLabel.text);

		// Right shows pages 8 to 12 and labels the left arrow Unit 1; Left goes back to the first
		// set.
		Tap(book, "OnButtonScrollRight");
		Assert.Equal("8:p8 9:p9 10:p10 11:p11 12:p12", Thumbnails());
		Assert.Equal("Unit 1", book.ScrollUnitLeftLabel.text);
		Tap(book, "OnButtonScrollLeft");
		Assert.Equal("3:p3 4:p4 5:p5 6:p6 7:p7", Thumbnails());

		UIHost.Click(GameObject.Find("5"));
		Turned("page_5");
		Assert.False(UIHost.IsIn(book.ScrollMenu));
		Assert.Null(GameObject.Find("Blind(Clone)"));
	}

	// Book-QuitPopup (the book) and QuitGUI (the title menu).
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Escape_OpensTheQuitPopupOnce_NoClosesIt_YesQuits(bool inBook)
	{
		if (inBook)
			OpenBook();
		else
			Scenes.Start();
		Frame();
		Host.Key(KeyCode.Escape);
		Frame();
		// If the second Escape opened a second popup, one would still be found after No.
		Host.Key(KeyCode.Escape);
		Frame();
		UIHost.Click(GameObject.Find("2.btnNo"));
		Frame();
		Assert.Null(GameObject.Find("QuitPopup(Clone)"));

		Host.Key(KeyCode.Escape);
		Frame();
		Assert.NotNull(GameObject.Find("QuitPopup(Clone)"));
		Assert.False(Host.QuitRequested);
		UIHost.Click(GameObject.Find("1.btnYes"));
		// Quitting is requested only by Yes, not by opening the popup.
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void ButtonClose_ClosesThePopupItSitsOn()
	{
		OpenBook();
		GoTo(20);
		Program.Act("page_20 OnShowActivityPlayer1");
		GameObject popup = GameObject.Find("Activity_2001(Clone)");
		Tap(popup.GetComponent<ButtonClose>(), "OnButtonClose");
		// The popup is destroyed at the end of the frame, so it still exists right after the tap.
		Assert.True(popup != null);
		Frame();
		Assert.True(popup == null);
	}

	// Page 3's first CD button plays cd/006.mp3 under Application.dataPath.
	[Fact]
	public void CdPlayer_PageButtonPlaysItsTrackFile_BarRunsOverItsLength_EndPausesAndRewinds()
	{
		OpenBook();
		// CDTracks must follow OpenBook because it reads book.cd_path.
		CDTracks("006.mp3");
		GoTo(3);
		Tap(book.model.GetComponent<page_3_script>(), "cd_audioplay1");
		Frame();
		AudioPlayer player = GameObject.Find("AudioPlayer_CD(Clone)").GetComponent<AudioPlayer>();
		AudioSource audio = book.GetComponent<AudioSource>();
		Assert.Equal("006", LastPlayed);
		// 39 frames of 1152 samples at 44100 Hz make about 1.019 s, checked to four decimal
		// places.
		Assert.Equal(39 * 1152 / 44100f, audio.clip.length, 4);

		Wait(0.5f);
		Assert.True(audio.isPlaying);
		Assert.InRange(player.audioProgress.value, 0.45f, 0.55f);
		// By 1.1 s the track has ended: the player pauses, rewinds to 0, empties the bar and shows
		// the play icon.
		Wait(0.6f);
		Assert.False(audio.isPlaying);
		Assert.Equal(0f, audio.time);
		Assert.Equal(0f, player.audioProgress.value);
		Assert.Equal("playbar_icon_play", GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite);
	}

	[Fact]
	public void Songs_LyricsFollowTheTime_MikeSwapsTheTrack_SheetShows_QuitCloses()
	{
		OpenBook();
		GoTo(3);
		Tap(book.model.GetComponent<page_3_script>(), "OnShowSongPlayer");
		Frame();
		SongPlayer player = GameObject.Find("AudioPlayer_Song_1(Clone)").GetComponent<SongPlayer>();
		SongScriptTime lyrics = player.GetComponent<SongScriptTime>();
		AudioSource audio = book.GetComponent<AudioSource>();
		Assert.Equal("song_01", LastPlayed);
		Wait(3f);
		Assert.Equal("Song 1, line 1", player.scriptLabel.text);
		Assert.Equal("SongScriptBG", lyrics.scriptBG.spriteName);
		Wait(4f);
		Assert.Equal("Song 1, line 2", player.scriptLabel.text);

		Tap(player, "OnButtonMike");
		Assert.Equal("mr_01", LastPlayed);
		// The mike button swaps to the mr_01 track but keeps the position near 7 s.
		Assert.InRange(audio.time, 6.9f, 7.2f);
		Assert.Equal("button_note", player.buttonMiceSprite.normalSprite);

		Tap(player, "OnClickButtonScript");
		UISprite sheet = GameObject.Find("ScriptSprite").GetComponent<UISprite>();
		Assert.True(sheet.enabled);
		Assert.Equal("song_script_1", sheet.spriteName);

		Tap(player, "OnQuitAudioPlayer");
		Frame();
		Assert.Empty(Host.Components<SongPlayer>());
		Assert.False(audio.isPlaying);
		// Quitting destroys the player, stops the book's sound and leaves modelRoot active.
		Assert.True(book.modelRoot.activeSelf);
	}

	/// <summary>
	/// The first card of the grid.
	/// </summary>
	FlashCardItemClick FirstCard(FlashCardPlayer player) { return player.GetComponentInChildren<FlashCardGrid>().transform.GetChild(0).GetComponent<FlashCardItemClick>(); }

	[Fact]
	public void Flashcards_UnitsCardsScrollFlipAndSpeak_UnitButtonSwitches_QuitCloses()
	{
		OpenBook();
		Tap(book, "OnButtonFlashcard");
		Tap(book, "OnButtonUnits3");
		Frame(2);
		FlashCardPlayer player = Host.Components<FlashCardPlayer>()[0];
		FlashCardItemClick card = FirstCard(player);
		Assert.Equal(10, card.transform.parent.childCount);
		// Unit 3 has 10 cards, and the first shows texture 3_1.
		Assert.Equal("3_1", card.GetComponentInChildren<UITexture>().mainTexture.name);

		Transform cards = player.FlashcardScrollview.transform;
		float x = cards.localPosition.x;
		Tap(player, "OnButtonRight");
		Frame();
		Assert.True(cards.localPosition.x < x);
		Tap(player, "OnButtonLeft");
		Frame();
		// Right moves the cards left, and Left brings them back to exactly the starting x.
		Assert.Equal(x, cards.localPosition.x);

		Tap(card, "FlashcardClick");
		// Flipping a card hides its front and plays the word's text effect; Speak then plays that
		// card's clip.
		Assert.False(card.cardFront.activeSelf);
		Assert.True(card.textFX.activeSelf);
		Assert.Equal("an ant", card.textFX.GetComponent<TextFx.TextFxNGUI>().text);
		Assert.True(UIHost.Playing(card.textFX.GetComponent<TextFx.TextFxNGUI>()));
		Tap(card, "ButtonSpeak");
		Assert.Equal("3_1_mp3", LastPlayed);

		Tap(player, "OnButtonUnitRestart5");
		Frame(2);
		// Restarting on unit 5 rebuilds the player, so the reference is fetched again; only the
		// new player is left, and it opens on card 5_1.
		player = Host.Components<FlashCardPlayer>()[0];
		Assert.Single(Host.Components<FlashCardPlayer>());
		Assert.Equal("5_1", FirstCard(player).GetComponentInChildren<UITexture>().mainTexture.name);

		Tap(player, "OnQuitFlashCardPlayer");
		Frame();
		Assert.Empty(Host.Components<FlashCardPlayer>());
		Assert.True(book.modelRoot.activeSelf);
	}
}
