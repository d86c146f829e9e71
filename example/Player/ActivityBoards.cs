using System;
using UnityEngine;

// The sound boards, animation players, drawing and the other activities (G4) as their popups hold them, with
// the per-button sound pages and the CD buttons (G6) that no page opens: registered before the plain popups of
// Prefabs.RegisterAll. Popups that pages open go by the name the page loads; the others by their class name.
public static class ActivityBoards
{
	/// <summary>
	/// Each board here gets ButtonSound1..N tagged "1".."N", where N is how many public fields
	/// audioclip_01, audioclip_02.. in a row its script has.
	/// </summary>
	static readonly string[] SoundBoards = {
		"Activity_0301", "Activity_0501", "Activity_0801", "Activity_1001", "Activity_1301", "Activity_2001", "Activity_2501",
		"Activity_2801", "Activity_3001", "Activity_3301", "Activity_3501", "Activity_3801", "Activity_4001",
	};

	static readonly string[] AnimationPlayers = { "Activity_0601", "Activity_2101", "Activity_2601", "Activity_3101", "Activity_3601", "Activity_4101" };

	static readonly string[] Drawings = { "1004_Activity", "Activity_1404", "Activity_2904", "Activity_4004" };

	public static void Register()
	{
		foreach (string name in SoundBoards)
			Board(name, script => SoundBoard(script, "ButtonSound"));
		foreach (string name in AnimationPlayers)
			Board(name, AnimationPlayer);
		foreach (string name in Drawings)
			Board(name, Drawing);
		Board("Activity_AudioPlay", script => SoundPage(script, "ButtonSound"));
		// This page names its buttons ButtonAudio1..N instead of ButtonSound1..N; both pages still
		// call AudioPlay.
		Board("Activity_AudioPlay1", script => SoundPage(script, "ButtonAudio"));
		// Only the quit button is laid out here; everything else this popup's script needs comes
		// from Fill.
		Board("0404_Activity", script => Prefabs.Button(script.gameObject, "ButtonQuit", script, "OnQuit"));
		Board("Activity_1102", ShowAnswer);
		Board("Activity_0604_CheckAnswer_write", Writing);
		Board("Activity_ToggleDisappear", Toggles);
		Board("mp3_cdplay", CDButtons);
	}

	// The popup "Activity/prefabs/<name>" with its script: the builder lays out the board, Fill gives the rest
	// of the script's fields (its clips audioclip_01.., an animator, an answer object) fresh objects.
	static void Board(string name, Action<MonoBehaviour> layout)
	{
		MonoBehaviour script = Prefabs.Activity("Activity/prefabs/" + name);
		layout(script);
		// Fill runs after the layout, so the fields the builder set stay as set and Fill gives
		// fresh objects only to the rest.
		Prefabs.Fill(script, script.gameObject);
	}

	// How many clips audioclip_01.. the script plays.
	static int Clips(MonoBehaviour script)
	{
		int count = 0;
		// Counting stops at the first missing number, so fields 01, 02 and 04 give 2. The {0:00}
		// format pads to two digits, turning 1 into "01". GetField(string) sees only public
		// fields, so a private clip is not counted. A script with no audioclip_01 gives 0 and gets
		// no buttons.
		while (script.GetType().GetField(string.Format("audioclip_{0:00}", count + 1)) != null)
			count++;
		return count;
	}

	// A sound board: a button a clip, prefix1..N, tagged with its number and passing itself to AudioPlay (the
	// boards read the tag, Activity_AudioPlay and AudioPlay1 the name).
	static void SoundBoard(MonoBehaviour script, string prefix)
	{
		// Button i carries its number as text in its tag, so ButtonSound3 is tagged "3".
		for (int i = 1; i <= Clips(script); i++)
			Prefabs.Tagged(script.gameObject, prefix + i, i.ToString(), script, "AudioPlay");
	}

	// A per-button sound page: a sound board and the button that stops its sound.
	static void SoundPage(MonoBehaviour script, string prefix)
	{
		SoundBoard(script, prefix);
		Prefabs.Button(script.gameObject, "ButtonStop", script, "AudioStop");
	}

	// An animation player: ButtonSound1..N to OnButtonSound1..N, the play/pause button whose sprite the script
	// swaps, and the button that restarts the animation (the animator comes from Fill).
	static void AnimationPlayer(MonoBehaviour script)
	{
		for (int i = 1; i <= Clips(script); i++)
			Prefabs.Button(script.gameObject, "ButtonSound" + i, script, "OnButtonSound" + i);
		Prefabs.Set(script, "button_play_pause", Prefabs.Button(script.gameObject, "ButtonPlayPause", script, "OnButtonPlayPause"));
		Prefabs.Button(script.gameObject, "ButtonReset", script, "OnButtonReset");
	}

	// A drawing activity: its own camera with an OnScreenDrawing, as the book's is, in the script's drawing
	// field, and the buttons that turn the pen on (clearing the drawing) and off.
	public static void Drawing(MonoBehaviour script)
	{
		GameObject camera = Prefabs.Child(script.gameObject, "DrawingCamera");
		camera.AddComponent<Camera>();
		OnScreenDrawing drawing = camera.AddComponent<OnScreenDrawing>();
		// The drawing's own fields are filled against the camera object, not against the popup.
		Prefabs.Fill(drawing, camera);
		Prefabs.Set(script, "drawing", drawing);
		Prefabs.Button(script.gameObject, "ButtonStartDrawing", script, "OnStartDrawing");
		Prefabs.Button(script.gameObject, "ButtonClearDrawing", script, "OnClearDrawing");
	}

	// The buttons that show and hide the answer (showAnswer comes from Fill).
	static void ShowAnswer(MonoBehaviour script)
	{
		Prefabs.Button(script.gameObject, "ButtonShowAnswer", script, "ShowAnswer");
		Prefabs.Button(script.gameObject, "ButtonHideAnswer", script, "HideAnswer");
	}

	// Free writing: the reveal and reset buttons, and the inputs Input1..4, each writing its label input1..4.
	static void Writing(MonoBehaviour script)
	{
		Prefabs.Set(script, "revealButton", Prefabs.Button(script.gameObject, "ButtonReveal", script, "OnButtonReveal"));
		Prefabs.Set(script, "resetButton", Prefabs.Button(script.gameObject, "ButtonReset", script, "OnButtonReset"));
		for (int i = 1; i <= 4; i++) {
			GameObject input = Prefabs.Child(script.gameObject, "Input" + i);
			// The label is a child of its input, so Program's "type" command finds the UIInput by
			// looking up from the label.
			UILabel label = Prefabs.Child(input, "input" + i).AddComponent<UILabel>();
			label.text = "Label";
			// The input writes into this label. The script's inputN field holds the label, not the
			// UIInput.
			input.AddComponent<UIInput>().label = label;
			Prefabs.Set(script, "input" + i, label);
		}
	}

	// The buttons Toggle1..5, each the script's toggleN, wired to ToggleButtonAppearN.
	static void Toggles(MonoBehaviour script)
	{
		// The script's toggleN holds the button's GameObject, not the UIButton.
		for (int i = 1; i <= 5; i++)
			Prefabs.Set(script, "toggle" + i, Prefabs.Button(script.gameObject, "Toggle" + i, script, "ToggleButtonAppear" + i).gameObject);
	}

	// The CD buttons: ButtonCD1..5 to cd_audioplay1..5, which hand the clips CDAudioIndex1..5 (from Fill) to the book's CD player.
	static void CDButtons(MonoBehaviour script)
	{
		// There are always five buttons, whatever clips the script has.
		for (int i = 1; i <= 5; i++)
			Prefabs.Button(script.gameObject, "ButtonCD" + i, script, "cd_audioplay" + i);
	}
}
