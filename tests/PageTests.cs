/*
 * Opens each book page the way the book does and presses its buttons by name, as children of
 * "PageButtons<n>". Open and Turn, or OpenOwn for a page no page holds, set the shared buttons and
 * page fields. Press, Field, Dot and the checks that follow all read those two fields. Field reads
 * the page script's public fields by reflection, so the tests depend on the page's field names.
 * PlaysTracks, Toggles, Joins and Collapsed are shared checks for CD buttons, answer panels and
 * dot lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// G5: the book's pages, opened as the book opens them: launchers (activities, song, board game, CD tracks),
// the contents page, review pages (CD, letters, answers) and their dot matching.
public class PageTests : BookStage
{
	/// <summary>
	/// The parent of the current page's buttons; Press looks its children up by name.
	/// </summary>
	GameObject buttons;
	/// <summary>
	/// The page's script component; Field and Dot read its fields.
	/// </summary>
	MonoBehaviour page;

	// Opens the book with a CD folder of its own, holding the named tracks as silent MP3s, and turns to page n.
	void Open(int n, string tracks = "")
	{
		OpenBook();
		// Splitting with RemoveEmptyEntries turns the default "" into no tracks at all. FileOf
		// then gives each name its file name.
		CDTracks(Array.ConvertAll(tracks.Split(' ', StringSplitOptions.RemoveEmptyEntries), FileOf));
		// Page 0 leaves the book as it opened, for tests that then use OpenOwn.
		if (n > 0)
			Turn(n);
	}

	/// <summary>
	/// A name with a dot is already a file name: "098.MP3" stays as it is, while "006" becomes
	/// "006.mp3".
	/// </summary>
	static string FileOf(string track) { return track.Contains('.') ? track : track + ".mp3"; }

	void Turn(int n)
	{
		GoTo(n);
		buttons = GameObject.Find("PageButtons" + n);
		// The script is looked up by type name, for example "page_3_script" on page 3.
		page = (MonoBehaviour)book.model.GetComponent("page_" + n + "_script");
	}

	// Presses the page's button of that name (its handler's, on the book's pages).
	bool Press(string method) { return UIHost.Click(buttons.transform.Find(method).gameObject); }

	/// <summary>
	/// GetField(string) finds public fields only. A missing name gives a null FieldInfo and throws
	/// here.
	/// </summary>
	T Field<T>(string name) { return (T)page.GetType().GetField(name).GetValue(page); }

	static GameObject Found(string name)
	{
		GameObject go = GameObject.Find(name);
		// The message names the missing object, which a bare null check would not show.
		Assert.True(go != null, name + " is not shown");
		return go;
	}

	// Each CD button opens the CD player on its track, over the page or (review) beside it with its TouchX
	// hidden; the player's quit button closes it again.
	void PlaysTracks(string method, string tracks, bool review = false)
	{
		// In review mode the page's camera stays on under the player; otherwise it is off while
		// the player is open.
		UICamera camera = book.model.GetComponentInChildren<UICamera>();
		string[] files = tracks.Split(' ');
		for (int i = 0; i < files.Length; i++) {
			// CD buttons are numbered from 1 in track order: the second track's button is
			// "<method>2".
			Assert.True(Press(method + (i + 1)));
			Frame();
			GameObject player = Found("AudioPlayer_CD(Clone)");
			Assert.Equal(review, camera.enabled);
			Assert.Equal(!review, player.transform.Find("TouchX").gameObject.activeSelf);
			// The played clip is named without its extension, so "098.MP3" is expected as "098".
			Assert.Equal(Path.GetFileNameWithoutExtension(FileOf(files[i])), LastPlayed);
			UIHost.Click(player.transform.Find("ButtonQuit").gameObject);
			Frame();
			// Unity's == treats a destroyed object as null, so this checks that quitting destroyed
			// the player.
			Assert.True(player == null);
			Assert.True(camera.enabled);
		}
	}

	// A page's activities ("prefab z", in button order), song, board game and CD tracks (0 or "" for none).
	[Theory]
	[InlineData(3, "Activity_0301 100,Activity_0302 100", 1, 0, "006 007 008")]
	[InlineData(4, "Activity_0401 100,Activity_0402 100,Activity_0403 100,0404_Activity 0", 0, 0, "009 010 011")]
	[InlineData(5, "Activity_0501 0,Activity_0502 100,Activity_0503 100", 0, 0, "012 013 014")]
	[InlineData(6, "Activity_0601 100", 2, 1, "015 016 017")]
	[InlineData(8, "Activity_0801 0,Activity_0802 100", 3, 0, "023 024 025")]
	[InlineData(9, "Activity_0901 100,Activity_0902 0,Activity_0903 100,0904_Activity 0", 0, 0, "026 027 028")]
	[InlineData(10, "Activity_1001 0,Activity_1002 100,Activity_1003 0,1004_Activity 0", 0, 0, "029 030 031")]
	[InlineData(11, "Activity_1101 100", 4, 2, "032 033 034")]
	[InlineData(13, "Activity_1301 100,Activity_1302 100", 5, 0, "040 041 042")]
	[InlineData(14, "Activity_1401 100,Activity_1402 0,Activity_1403 0,Activity_1404 0", 0, 0, "043 044 045")]
	[InlineData(15, "Activity_1501 0,Activity_1502 100,Activity_1503 100,1504_Activity 0", 0, 0, "046 047 048")]
	[InlineData(16, "Activity_1601 0", 6, 3, "049 050 051")]
	[InlineData(18, "Activity_1801 0,Activity_1802 100", 7, 0, "057 058 059")]
	[InlineData(19, "Activity_1901 100,Activity_1902 0,Activity_1903 0,1904_Activity 0", 0, 0, "060 061 062")]
	[InlineData(20, "Activity_2001 0,Activity_2002 100,Activity_2003 100,Activity_2004 100", 0, 0, "063 064 065")]
	[InlineData(21, "Activity_2101 0", 8, 4, "066 067 068")]
	[InlineData(23, "Activity_2301 0,Activity_2302 100", 9, 0, "074 075 076")]
	[InlineData(24, "Activity_2401 0,Activity_2402 100,Activity_2403 0,Activity_2404 100", 0, 0, "077 078 079")]
	[InlineData(25, "Activity_2501 0,Activity_2502 100,Activity_2503 0,2504_Activity 0", 0, 0, "080 081 082")]
	[InlineData(26, "Activity_2601 0", 10, 5, "083 084 085")]
	[InlineData(28, "Activity_2801 0,Activity_2802 100", 11, 0, "091 092 093")]
	[InlineData(29, "Activity_2901 0,Activity_2902 100,Activity_2903 0,Activity_2904 0", 0, 0, "094 095 096")]
	[InlineData(30, "Activity_3001 0,Activity_3002 100,Activity_3003 0,Activity_3004 100", 0, 0, "097 098.MP3 099")]
	[InlineData(31, "Activity_3101 0", 12, 6, "100 101 102")]
	[InlineData(33, "Activity_3301 0,Activity_3302 100", 13, 0, "108 109 110")]
	[InlineData(34, "Activity_3401 0,Activity_3402 100,Activity_3403 0,Activity_3404 0", 0, 0, "111 112 113")]
	[InlineData(35, "Activity_3501 0,Activity_3502 100,Activity_3503 100,3504_Activity 0", 0, 0, "114 115 116")]
	[InlineData(36, "Activity_3601 0", 14, 7, "117 118 119")]
	[InlineData(38, "Activity_3801 0,Activity_3802 100", 15, 0, "125 126 127")]
	[InlineData(39, "Activity_3901 100,Activity_3902 0,Activity_3903 100,3904_Activity 0", 0, 0, "128 129 130")]
	[InlineData(40, "Activity_4001 0,Activity_4002 100,Activity_4003 0,Activity_4004 0", 0, 0, "131 132 133")]
	[InlineData(41, "Activity_4101 0", 16, 8, "134 135 136")]
	public void Launcher_OpensActivitiesCDSongAndBoardGame(int n, string activities, int song, int board, string tracks)
	{
		Open(n, tracks);
		string[] list = activities.Split(',');
		for (int i = 0; i < list.Length; i++) {
			// Each entry is "<prefab> <z>": "Activity_0301 100" must appear at (0, -15, 100).
			string[] prefab = list[i].Split(' ');
			Press("OnShowActivityPlayer" + (i + 1));
			GameObject activity = Found(prefab[0] + "(Clone)");
			Assert.Equal(new Vector3(0, -15, float.Parse(prefab[1])), activity.transform.position);
			Frame();
			if (n < 20) {	// from page 20 on, pages keep no hold on the activity and have no quit handler
				Press("OnQuitActivityPlayer");
				Frame();
				Assert.True(activity == null);
			}
		}
		// Every launcher page has three CD buttons, "cd_audioplay1" to "cd_audioplay3".
		PlaysTracks("cd_audioplay", tracks);
		if (song > 0) {
			Press("OnShowSongPlayer");
			GameObject player = Found("AudioPlayer_Song_" + song + "(Clone)");
			// Song 3 must play the clip "song_03".
			Assert.Equal(string.Format("song_{0:00}", song), LastPlayed);
			Frame();
			UIHost.Click(player.transform.Find("ButtonQuit").gameObject);
			Frame();
		}
		if (board > 0) {
			Press("OnShowBoardgame");
			// Board 8 is looked up as "BoardGame_08".
			Found("BoardGame_0" + board + "(Clone)");
		}
	}

	[Fact]
	public void P1_ContentsPlaysTrackAndOpensEachUnit()
	{
		Open(1, "002");
		PlaysTracks("cd_audioplay_0", "002");
		// Unit u must land on page starts[u-1]; unit 1 is page 3.
		int[] starts = { 3, 8, 13, 18, 23, 28, 33, 38 };
		for (int unit = 1; unit <= 8; unit++) {
			// Each unit button leaves the contents page, so the loop turns back to page 1. That
			// also refreshes buttons and page.
			Turn(1);
			Press("Unit" + unit);
			Wait(0.5f);
			Assert.Equal("page_" + starts[unit - 1] + "(Clone)", book.model.name);
			// Every unit page must show the back button.
			Assert.True(book.preButtonSprite.activeSelf);
		}
	}

	[Fact]
	public void P2_PlaysItsTracks()
	{
		Open(2, "003 004 005");
		PlaysTracks("cd_audioplay_0", "003 004 005");
	}

	// A review page: five CD tracks (the page stays usable under the player), letters on the boxes in press
	// order, and its answer panels, each shown and hidden again; Answer1_re hides 1 and clears the letters.
	[Theory]
	[InlineData(7, "018 019 020 021 022", "2 3 5 6")]
	[InlineData(12, "035 036 037 038 039", "2 3 5 6")]
	[InlineData(17, "052 053 054 055 056", "2 3 5")]
	[InlineData(22, "069 070 071 072 073", "2 3 5 6")]
	[InlineData(27, "086 087 088 089 090", "2 3 5 6")]
	[InlineData(32, "103 104 105 106 107", "2 3 5 6")]
	[InlineData(37, "120 121 122 123 124", "2 3 5")]
	[InlineData(42, "137 138 139 140 141", "2 3 5 6")]
	public void Review_CDLettersAndAnswers(int n, string tracks, string answers)
	{
		Open(n, tracks);
		PlaysTracks("cd_audioplay", tracks, true);

		// Six slots, so that box i sits at index i; slot 0 is never used, and boxes[1..] skips it.
		UILabel[] boxes = new UILabel[6];
		for (int i = 1; i <= 5; i++)
			boxes[i] = buttons.transform.Find("Number" + i).GetComponentInChildren<UILabel>();
		// Letters go out in press order. Box 3 gets "a", box 1 "b", box 5 "c", box 2 "d" and box 4
		// "e", which gives b d a e c across boxes 1 to 5.
		foreach (int i in new[] { 3, 1, 5, 2, 4 })
			UIHost.Click(boxes[i].transform.parent.gameObject);
		Assert.Equal(new[] { "b", "d", "a", "e", "c" }, Array.ConvertAll(boxes[1..], b => b.text));

		Toggles("OnButtonAnswer1", "Answer01");
		Press("OnButtonAnswer1");
		// Answer1_re has to hide panel 1, which the press before it showed, and clear every
		// letter.
		Press("OnButtonAnswer1_re");
		Assert.False(Field<GameObject>("Answer01").activeSelf);
		Assert.All(boxes[1..], b => Assert.Equal("", b.text));
		foreach (string a in answers.Split(' '))
			Toggles("OnButtonAnswer" + a, "Answer0" + a);
	}

	// The answer button shows its hidden panel and, pressed again, hides it.
	void Toggles(string button, string panel)
	{
		GameObject answer = Field<GameObject>(panel);
		Assert.False(answer.activeSelf);
		Press(button);
		Assert.True(answer.activeSelf);
		Press(button);
		Assert.False(answer.activeSelf);
	}

	[Fact]
	public void Review_SecondCDButtonWhileATrackPlays_OpensNothing()
	{
		Open(7, "018 019");
		Press("cd_audioplay1");
		Frame();
		// The second button still takes the click, but no second player opens and the first track
		// keeps playing.
		Assert.True(Press("cd_audioplay2"));
		Frame();
		Assert.Single(Host.Components<AudioPlayer>());
		Assert.Equal("018", LastPlayed);
	}

	// Dot matching on pages 17 and 37: the code's answer lines ("left-right"), and the left dot of part B
	// that has two right dots (its lines are line4/5 for 11, line7/8 for 21).
	[Theory]
	[InlineData(17, "1-1_1 2-2_1 3-1_1 11-2_11 21-3_11 21-1_11", "21")]
	[InlineData(37, "1-2_1 2-1_1 3-2_1 11-1_11 11-3_11 21-2_11", "11")]
	public void Match_DrawsLinesShowsAnswerAndHidesIt(int n, string answer, string twoPairs)
	{
		Open(n);
		string[] dots = { "1", "2", "3", "1_1", "2_1", "11", "21", "1_11", "2_11", "3_11" };
		// "1-1_1" becomes the pair {"1", "1_1"}.
		string[][] pairs = Array.ConvertAll(answer.Split(' '), p => p.Split('-'));
		string[][] partB = Array.FindAll(pairs, p => p[0] == twoPairs);
		int first = twoPairs == "11" ? 4 : 7;

		Click(Dot("1"));
		Assert.Equal("dot_blue", Dot("1").normalSprite);
		Click(Dot(pairs[0][1]));
		Assert.Equal("dot_blue", Dot(pairs[0][1]).normalSprite);
		// Dot 1's line is line1, and it must join dot 1 to the right dot of the first answer pair.
		Joins("line1", pairs[0]);
		Assert.False(Dot("1").enabled);
		Draw(partB, first);

		// The first press shows the answer: Answerline i joins pair i, and every dot turns red and
		// disabled.
		Press("OnButtonAnswer6");
		for (int i = 0; i < 6; i++)
			Joins("Answerline" + (i + 1), pairs[i]);
		Assert.All(dots, d => Assert.Equal("dot_red", Dot(d).normalSprite));
		Assert.All(dots, d => Assert.False(Dot(d).enabled));

		// The second press must restore every dot and collapse all nine child lines and six answer
		// lines. The Draw that follows checks that the page can be drawn on again.
		Press("OnButtonAnswer6");
		Assert.All(dots, d => Assert.Equal("dot", Dot(d).normalSprite));
		Assert.All(dots, d => Assert.True(Dot(d).enabled));
		for (int i = 1; i <= 9; i++)
			Collapsed("line" + i);
		for (int i = 1; i <= 6; i++)
			Collapsed("Answerline" + i);
		Draw(partB, first);
	}

	UIButton Dot(string name) { return Field<UIButton>("button" + name); }

	// Each pair drawn from its left dot to its right dot, into the lines from 'first' on.
	void Draw(string[][] pairs, int first)
	{
		// All pairs are tapped before any line is read. Pair i is expected on line first + i, so
		// the order of the pairs matters.
		for (int i = 0; i < pairs.Length; i++) {
			Click(Dot(pairs[i][0]));
			Click(Dot(pairs[i][1]));
		}
		for (int i = 0; i < pairs.Length; i++)
			Joins("line" + (first + i), pairs[i]);
	}

	void Joins(string line, string[] pair)
	{
		Vector3[] ends = Host.Positions(Field<LineRenderer>(line));
		// Only x and y are compared, so depth is ignored.
		Assert.Equal((Vector2)Dot(pair[0]).transform.position, (Vector2)ends[0]);
		Assert.Equal((Vector2)Dot(pair[1]).transform.position, (Vector2)ends[1]);
	}

	void Collapsed(string line)
	{
		Vector3[] ends = Host.Positions(Field<LineRenderer>(line));
		Assert.Equal(ends[0], ends[1]);
	}

	[Fact]
	public void Match_RightDotWithNoLeftDot_DrawsNothing()
	{
		Open(17);
		Click(Dot("1_1"));
		// A right dot tapped with no left dot keeps an empty sprite name, and no line is drawn.
		Assert.Equal("", Dot("1_1").normalSprite);
		Collapsed("line1");
	}

	// A page that no page of the book holds, opened with the player's `open` into the book.
	void OpenOwn(string script)
	{
		GameObject go = Program.Open(script);
		page = (MonoBehaviour)go.GetComponent(script);
		// A page opened on its own keeps its buttons under a plain "PageButtons".
		buttons = go.transform.Find("PageButtons").gameObject;
		Frame();
	}

	[Fact]
	public void ReviewDratefen_SoundsCDAndAnswers()
	{
		// Open(0, …) sets up only the CD folder; the page itself comes from OpenOwn.
		Open(0, "cd1 cd2 cd3");
		OpenOwn("page_review_script");
		Press("ButtonSound3");
		Assert.Equal("sound3", LastPlayed);
		Press("ButtonSound10");
		Assert.Equal("sound10", LastPlayed);
		PlaysTracks("ButtonCD", "cd1 cd2 cd3", true);
		Toggles("ButtonAnswer3", "Answer03");
		Toggles("ButtonAnswer4", "Answer04");
	}

	[Fact]
	public void ReviewDratefen_MatchDrawsLinesShowsAnswerAndHidesIt()
	{
		Open(0);
		OpenOwn("page_review_script");
		// Four left dots and two right columns, "_1" and "_2".
		string[] dots = { "1", "2", "3", "4", "1_1", "2_1", "3_1", "4_1", "1_2", "2_2", "3_2", "4_2" };
		Click(Dot("2"));
		Assert.Equal("dot_blue", Dot("2").normalSprite);
		Click(Dot("2_1"));
		// On this page a line's number is its left dot's number: dot 2 draws line2, and dot 1
		// draws line1 even though it goes to 3_2.
		Joins("line2", new[] { "2", "2_1" });
		Assert.Equal("dot_blue", Dot("2_1").normalSprite);
		Assert.False(Dot("2").enabled);
		Click(Dot("1"));
		Click(Dot("3_2"));
		Joins("line1", new[] { "1", "3_2" });

		Press("ButtonAnswer2");
		for (int i = 1; i <= 4; i++) {
			Joins("line" + (i + 4), new[] { i.ToString(), i + "_1" });
			Assert.Equal("dot_red", Dot(i.ToString()).normalSprite);
			Assert.Equal("dot_red", Dot(i + "_1").normalSprite);
			Assert.False(Dot(i.ToString()).enabled);
		}

		Press("ButtonAnswer2");
		Assert.All(dots, d => Assert.Equal("dot", Dot(d).normalSprite));
		Assert.All(dots, d => Assert.True(Dot(d).enabled));
		// Hiding the answer must collapse all eight lines, the child's lines included.
		for (int i = 1; i <= 8; i++)
			Collapsed("line" + i);
	}

	[Fact]
	public void ReviewAdd_CDPlayerClosesItselfAtTheEndOfTheTrack()
	{
		Open(0, "006");
		OpenOwn("page_review_add");
		// After the own page, turning to page 3 puts that page's CD buttons in buttons.
		Turn(3);
		Press("cd_audioplay1");
		Wait(0.5f);
		GameObject player = Found("AudioPlayer_CD(Clone)");
		// 1.5 s after the press the player must be gone with no quit tap, and the page camera back
		// on.
		Wait(1f);
		Assert.True(player == null);
		Assert.True(book.model.GetComponentInChildren<UICamera>().enabled);
	}

	[Fact]
	public void GameChant_GameButtonOpensItsBoardGame()
	{
		Open(0);
		OpenOwn("page_game_chant_script");
		Press("ButtonGame");
		Found("BoardGame_03(Clone)");
	}
}
