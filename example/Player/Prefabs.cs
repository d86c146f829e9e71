using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// The prefabs that the e-book loads by path, as Unity's project would hold them: pages, workbook pages,
// players, popups and activities, each with the objects its scripts read. Art is blank, clips are silent.
public static class Prefabs
{
	public const float ClipLength = 30f;

	public static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	public static UIButton Button(GameObject parent, string name, MonoBehaviour target, string method)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UISprite>().spriteName = name;
		UIButton button = go.AddComponent<UIButton>();
		button.onClick.Add(new EventDelegate(target, method));
		return button;
	}

	// Sets a field of a script, as the Inspector does; a field the script lacks is left alone.
	public static void Set(object target, string field, object value)
	{
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (f != null)
			f.SetValue(target, value);
	}

	// The script's serialized fields get fresh objects of their types, named after the field, under the prefab.
	public static void Fill(MonoBehaviour script, GameObject root)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			if (f.GetValue(script) == null)
				f.SetValue(script, Fresh(f.FieldType, f.Name, root));
	}

	static object Fresh(Type type, string name, GameObject root)
	{
		if (type == typeof(AudioClip))
			return Host.Clip(name, ClipLength);
		if (type == typeof(AudioClip[]))
			return new[] { Host.Clip(name + "1", ClipLength), Host.Clip(name + "2", ClipLength), Host.Clip(name + "3", ClipLength), Host.Clip(name + "4", ClipLength), Host.Clip(name + "5", ClipLength) };
		if (type == typeof(Material))
			return new Material(Shader.Find("Unlit/Color")) { name = name };
		if (type == typeof(GameObject) || type == typeof(Transform) || typeof(Component).IsAssignableFrom(type)) {
			GameObject go = Child(root, name);
			go.transform.localPosition = new Vector3(10 * root.transform.childCount, 0, 0);
			if (type == typeof(GameObject)) {
				go.AddComponent<UISprite>();
				return go;
			}
			if (type == typeof(Transform))
				return go.transform;
			if (type == typeof(UIButton))
				go.AddComponent<UISprite>();
			Component c = go.AddComponent(type);
			if (c is MonoBehaviour && c.GetType().Assembly == typeof(EBookGameManager).Assembly)
				Fill((MonoBehaviour)c, go);
			return c;
		}
		return null;
	}

	// A prefab holding the script of that name where src has one, with an AudioSource and its fields filled.
	public static GameObject Scripted(string path, string script)
	{
		GameObject root = Host.Prefab(path);
		Type type = typeof(EBookGameManager).Assembly.GetType(script);
		if (type != null) {
			root.AddComponent<AudioSource>();
			Fill((MonoBehaviour)root.AddComponent(type), root);
		}
		return root;
	}

	// The popup image that says correct or sorry (SuccessImage) with its GEAnimNGUI where the activity moves
	// it (SuccessImageAni).
	public static UISprite SuccessImage(MonoBehaviour activity)
	{
		GameObject image = Child(activity.gameObject, "SuccessImage");
		Set(activity, "SuccessImage", image);
		if (activity.GetType().GetField("SuccessImageAni") != null)
			Set(activity, "SuccessImageAni", image.AddComponent<GEAnimNGUI>());
		return image.AddComponent<UISprite>();
	}

	// A popup: its AudioSource, and ButtonClose on its root with its close button.
	public static GameObject Popup(string path)
	{
		GameObject root = Host.Prefab(path);
		root.AddComponent<AudioSource>();
		Button(root, "ButtonClose", root.AddComponent<ButtonClose>(), "OnButtonClose");
		return root;
	}

	// An activity popup with the class that src means by the name the code loads (none where src has none).
	// The caller lays out the board, then fills what is left.
	public static MonoBehaviour Activity(string path)
	{
		GameObject root = Popup(path);
		Type type = ClassOf(root.name);
		return type == null ? null : (MonoBehaviour)root.AddComponent(type);
	}

	// The name itself, else Activity_NNNN for "NNNN_Activity", else the one class named after it (Activity_1503_script).
	static Type ClassOf(string name)
	{
		Assembly src = typeof(EBookGameManager).Assembly;
		if (name.EndsWith("_Activity"))
			name = "Activity_" + name.Substring(0, 4);
		Type[] named = Array.FindAll(src.GetTypes(), t => t.Name.StartsWith(name + "_"));
		return src.GetType(name) ?? (named.Length == 1 ? named[0] : null);
	}

	public static void RegisterAll()
	{
		for (int n = 0; n <= 42; n++)
			Page(n);
		OwnPages();
		for (int n = 0; n <= 24; n++)
			Host.Prefab("ebook/Workbook/workbook_" + n);
		Host.Prefab("MainPrefabs/Blind");
		Host.Prefab("MainPrefabs/NGUI_Text");
		Host.Prefab("ebook/SongAtlas").AddComponent<UIAtlas>();
		ScrollItem();
		QuitPopup();
		CDPlayer();
		for (int n = 1; n <= 16; n++)
			Song(n);
		FlashCards();
		for (int n = 1; n <= 8; n++)
			BoardGame(n);
		DragAndDropBoards.Register();
		MatchingBoards.Register();
		QuizBoards.Register();
		ActivityBoards.Register();
		foreach (string name in Activities)
			if (Resources.Load("Activity/prefabs/" + name) == null) {
				MonoBehaviour script = Activity("Activity/prefabs/" + name);
				if (script != null)
					Fill(script, script.gameObject);
			}
	}

	static readonly string[] Activities = {
		"0404_Activity", "0904_Activity", "1004_Activity", "1504_Activity", "1904_Activity", "2504_Activity", "3504_Activity", "3904_Activity",
		"Activity_0301", "Activity_0302", "Activity_0401", "Activity_0402", "Activity_0403", "Activity_0501", "Activity_0502", "Activity_0503",
		"Activity_0601", "Activity_0801", "Activity_0802", "Activity_0901", "Activity_0902", "Activity_0903", "Activity_1001", "Activity_1002",
		"Activity_1003", "Activity_1101", "Activity_1301", "Activity_1302", "Activity_1401", "Activity_1402", "Activity_1403", "Activity_1404",
		"Activity_1501", "Activity_1502", "Activity_1503", "Activity_1601", "Activity_1801", "Activity_1802", "Activity_1901", "Activity_1902",
		"Activity_1903", "Activity_2001", "Activity_2002", "Activity_2003", "Activity_2004", "Activity_2101", "Activity_2301", "Activity_2302",
		"Activity_2401", "Activity_2402", "Activity_2403", "Activity_2404", "Activity_2501", "Activity_2502", "Activity_2503", "Activity_2601",
		"Activity_2801", "Activity_2802", "Activity_2901", "Activity_2902", "Activity_2903", "Activity_2904", "Activity_3001", "Activity_3002",
		"Activity_3003", "Activity_3004", "Activity_3101", "Activity_3301", "Activity_3302", "Activity_3401", "Activity_3402", "Activity_3403",
		"Activity_3404", "Activity_3501", "Activity_3502", "Activity_3503", "Activity_3601", "Activity_3801", "Activity_3802", "Activity_3901",
		"Activity_3902", "Activity_3903", "Activity_4001", "Activity_4002", "Activity_4003", "Activity_4004", "Activity_4101",
	};

	// A page: its script, its group of page buttons (those named are left bare for the script's Start to wire),
	// the dots it reads (buttonK) wired to their handlers (OnButtonK), and its UI camera.
	static MonoBehaviour PagePrefab(string path, string script, string group, params string[] named)
	{
		GameObject page = Scripted(path, script);
		GameObject buttons = Child(page, group);
		foreach (string name in named)
			Child(buttons, name).AddComponent<UISprite>().gameObject.AddComponent<UIButton>();
		Child(page, "UICamera").AddComponent<UICamera>();
		MonoBehaviour handlers = page.GetComponent<MonoBehaviour>();
		if (handlers != null)
			foreach (MethodInfo m in handlers.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (Dot(handlers, m.Name) != null)
					Dot(handlers, m.Name).onClick.Add(new EventDelegate(handlers, m.Name));
		return handlers;
	}

	// The dot (a UIButton field buttonK) that a page's handler OnButtonK serves, or null.
	static UIButton Dot(MonoBehaviour page, string method)
	{
		FieldInfo dot = page.GetType().GetField("button" + method.Replace("OnButton", ""));
		return method.StartsWith("OnButton") && dot != null ? dot.GetValue(page) as UIButton : null;
	}

	// A book page: the page buttons EBookGameManager looks up, one for each handler of the page's that takes no
	// argument or a number; the contents' unit buttons tagged "1".."8" and the review pages' letter boxes, each
	// passing itself to its handler.
	static void Page(int n)
	{
		MonoBehaviour script = PagePrefab("ebook/Pages/page_" + n, "page_" + n + "_script", "PageButtons" + n);
		if (script == null)
			return;
		GameObject buttons = script.transform.Find("PageButtons" + n).gameObject;
		foreach (MethodInfo m in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			Type argument = m.GetParameters().Length == 0 ? null : m.GetParameters()[0].ParameterType;
			if (argument == typeof(GameObject))
				Boxes(buttons, script, m.Name);
			else if ((argument == null || argument == typeof(int)) && Dot(script, m.Name) == null)
				Button(buttons, m.Name, script, m.Name);
		}
		// Pages 17 and 22 name their five CD tracks in fields: 052-056 and 069-073, as the book numbers them.
		for (int i = 1; i <= 5 && (n == 17 || n == 22); i++)
			Set(script, "cdString" + i, string.Format("{0:000}.mp3", (n == 17 ? 51 : 68) + i));
	}

	static void Boxes(GameObject buttons, MonoBehaviour script, string method)
	{
		bool contents = method == "GotoPage";
		for (int k = 1; k <= (contents ? 8 : 5); k++) {
			UIButton box = Tagged(buttons, (contents ? "Unit" : "Number") + k, k.ToString(), script, method);
			var label = (UILabel)script.GetType().GetField("answerLabel" + k)?.GetValue(script);
			if (label != null)
				label.transform.SetParent(box.transform, false);
		}
	}

	// The pages that no page of the book holds, each opened with the player's `open` into the book: the dratefen
	// review page (its buttons found by name, its CD tracks cd1..cd3), the review-chapter flag, the game/chant page.
	static void OwnPages()
	{
		var names = new System.Collections.Generic.List<string> { "ButtonAnswer2", "ButtonAnswer3", "ButtonAnswer4", "ButtonCD1", "ButtonCD2", "ButtonCD3" };
		for (int i = 1; i <= 10; i++)
			names.Add("ButtonSound" + i);
		MonoBehaviour review = PagePrefab("ebook/Pages/page_review_script", "page_review_script", "PageButtons", names.ToArray());
		for (int i = 1; i <= 3; i++)
			Set(review, "cd" + i, "cd" + i);
		PagePrefab("ebook/Pages/page_review_add", "page_review_add", "PageButtons");
		Set(PagePrefab("ebook/Pages/page_game_chant_script", "page_game_chant_script", "PageButtons", "ButtonGame"), "gameNum", 3);
	}

	static void ScrollItem()
	{
		GameObject item = Host.Prefab("MainPrefabs/prefabScrollItemForEbook");
		item.AddComponent<UISprite>();
		item.AddComponent<UIButtonMessage>().functionName = "OnClickScrollviewItem";
		item.AddComponent<UIDragScrollView>();
		Child(item, "image").AddComponent<UISprite>();
		Child(item, "imageBG").AddComponent<UISprite>();
	}

	// The quit popup of the book (buttons by name) and of the title menu (buttons by tag).
	static void QuitPopup()
	{
		GameObject popup = Host.Prefab("MainPrefabs/QuitPopup");
		foreach (string name in new[] { "1.btnYes", "2.btnNo" }) {
			GameObject button = Child(popup, name);
			button.tag = name == "1.btnYes" ? "QUIT_YES" : "QUIT_NO";
			button.AddComponent<UISprite>();
			button.AddComponent<UIButtonMessage>().functionName = "OnPopupWindowBtnClicked";
		}
	}

	static void CDPlayer()
	{
		GameObject player = Scripted("MainPrefabs/AudioPlayer_CD", "AudioPlayer");
		AudioPlayer script = player.GetComponent<AudioPlayer>();
		script.audioProgress.onChange.Add(new EventDelegate(script, "ChangeAudio"));
		script.volumeProgress.onChange.Add(new EventDelegate(script, "ChangeVolume"));
		Button(player, "ButtonPlay", script, "OnButtonPlay");
		Button(player, "ButtonVolume", script, "OnButtonVolume");
		Button(player, "ButtonQuit", script, "OnQuitAudioPlayer");
		Child(player, "TouchX").AddComponent<UISprite>();
	}

	static void Song(int n)
	{
		string number = string.Format("{0:00}", n);
		Host.Register("SongAndChant/song_mp3/song_" + number, Host.Clip("song_" + number, ClipLength));
		Host.Register("SongAndChant/mr_mp3/mr_" + number, Host.Clip("mr_" + number, ClipLength));
		GameObject player = Host.Prefab("SongAndChant/AudioPlayer_Song_" + n);
		SongPlayer script = player.AddComponent<SongPlayer>();
		SongScriptTime lyrics = player.AddComponent<SongScriptTime>();
		script.prefabBlind = (GameObject)Resources.Load("MainPrefabs/Blind");
		Fill(script, player);
		lyrics.scriptLabel = script.scriptLabel;
		Fill(lyrics, player);
		lyrics.song_length = ClipLength;
		lyrics.script_01 = "Song " + n + ", line 1";
		lyrics.script_start_01 = 2f;
		lyrics.script_02 = "Song " + n + ", line 2";
		lyrics.script_start_02 = 6f;
		script.audioProgress.onChange.Add(new EventDelegate(script, "ChangeAudio"));
		script.volumeProgress.onChange.Add(new EventDelegate(script, "ChangeVolume"));
		Button(player, "ButtonPlay", script, "OnButtonPlay");
		Button(player, "ButtonScript", script, "OnClickButtonScript");
		Button(player, "ButtonMike", script, "OnButtonMike");
		Button(player, "ButtonQuit", script, "OnQuitAudioPlayer");
		Child(player, "ScriptSprite").AddComponent<UISprite>();
	}

	static void FlashCards()
	{
		for (int unit = 1; unit <= 8; unit++)
			for (int i = 1; i <= 10; i++) {
				string name = unit + "_" + i;
				Host.Register("FlashCard/unit" + unit + "/" + name, new Texture2D { name = name });
				Host.Register("FlashCard/unit" + unit + "/" + name + "_mp3", Host.Clip(name + "_mp3", 2f));
			}
		GameObject card = Host.Prefab("MainPrefabs/FlashCardItem");
		card.AddComponent<AudioSource>();
		FlashCardItemClick click = card.AddComponent<FlashCardItemClick>();
		Fill(click, card);
		Child(card, "Texture").AddComponent<UITexture>();
		click.textFX.name = "FlashCardTextFX";
		click.textFX.AddComponent<TextFx.TextFxNGUI>();
		Button(card, "ButtonCard", click, "FlashcardClick");
		Button(card, "ButtonSpeak", click, "ButtonSpeak");
		GameObject player = Scripted("MainPrefabs/FlashCardPlayer", "FlashCardPlayer");
		FlashCardPlayer script = player.GetComponent<FlashCardPlayer>();
		GameObject grid = Child(script.FlashcardScrollview.gameObject, "Grid");
		grid.AddComponent<UIGrid>();
		FlashCardGrid cards = grid.AddComponent<FlashCardGrid>();
		cards.item = card;
		cards.FlashcardScrollview = script.FlashcardScrollview;
		foreach (string method in new[] { "OnButtonLeft", "OnButtonRight", "OnButtonUnitLeft", "OnButtonUnitRight", "OnQuitFlashCardPlayer" })
			Button(player, method.Replace("OnButton", "Button"), script, method);
		for (int unit = 1; unit <= 8; unit++)
			Button(player, "ButtonUnitRestart" + unit, script, "OnButtonUnitRestart" + unit);
	}

	// A board game: the board script with its dice, player choice (buttons tagged 2..4) and dice button; the
	// controller on "GameController" with 11 squares (start, questions 1..10), 4 pieces, the dice clip and the
	// question panel of board n; the dice's spawn point and camera position, and the board's camera.
	static void BoardGame(int n)
	{
		GameObject board = Host.Prefab("BoardGame/BoardGame_0" + n);
		Activity_common_board script = board.AddComponent<Activity_common_board>();
		script.DiceObject = Child(board, "Dice");
		BoardGameDice dice = script.DiceObject.AddComponent<BoardGameDice>();
		script.SelectionPlayerObject = Child(board, "SelectionPlayer");
		for (int p = 2; p <= 4; p++)
			Tagged(script.SelectionPlayerObject, "ButtonPlayer" + p, p.ToString(), script, "OnButtonStart");
		UIButton diceButton = Button(board, "ButtonDice", script, "OnButtonDice");
		diceButton.onClick.Add(new EventDelegate(dice, "OnButtonDice"));
		script.DiceButtonObject = diceButton.gameObject;
		Button(board, "ButtonQuit", script, "OnQuitActivityPlayer");

		GameObject controller = Child(board, "GameController");
		controller.tag = "GameController";
		controller.AddComponent<AudioSource>();
		BoardGameController game = controller.AddComponent<BoardGameController>();
		game.squares = new GameObject[11];
		for (int i = 0; i < game.squares.Length; i++) {
			game.squares[i] = Child(board, "Square" + i);
			game.squares[i].transform.localPosition = new Vector3(100 * i, 0, 0);
		}
		game.pieces = new GameObject[4];
		for (int i = 0; i < game.pieces.Length; i++) {
			game.pieces[i] = Child(board, "Piece" + (i + 1));
			game.pieces[i].AddComponent<UISprite>();
		}
		game.diceAudio = Host.Clip("dice", 1f);
		game.DiceButtonObject = script.DiceButtonObject;
		game.questionPanelPrefab = Scripted("BoardGame/QuestionPanel_0" + n, "QuestionPanelScript_0" + n);
		MonoBehaviour panel = game.questionPanelPrefab.GetComponent<MonoBehaviour>();
		Button(game.questionPanelPrefab, "ButtonSpeak", panel, "OnButtonSpeak");
		Tagged(game.questionPanelPrefab, "ButtonRight", "1", panel, "OnButtonQuit");
		Tagged(game.questionPanelPrefab, "ButtonWrong", "0", panel, "OnButtonQuit");

		Child(board, "spawnPoint");
		Child(board, "cameraPositionRoll");
		GameObject camera = Child(board, "BoardCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<UICamera>();
	}

	// A button tagged with a number that passes itself to its handler.
	public static UIButton Tagged(GameObject parent, string name, string tag, MonoBehaviour target, string method)
	{
		UIButton button = Button(parent, name, target, method);
		button.tag = tag;
		button.onClick[0].parameters[0].obj = button.gameObject;
		return button;
	}
}
