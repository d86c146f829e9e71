/*
 * Builds the app's two scenes in code. Start resets the host scene, routes level loads to Load,
 * points dataPath at the working directory, registers every prefab and builds the title menu; a
 * later load of "2_Main" builds the book. Book assembles a drawing camera, a UI root and the
 * EBookGameManager, filling its serialized fields before wiring its buttons.
 */
using UnityEngine;

// The two scenes of the app: the title menu, and the book ("2_Main") that EBookGameManager runs.
public static class Scenes
{
	public const string CDFolder = "cd";

	// Registers the prefabs and opens the title scene; LoadLevel("2_Main") then opens the book.
	public static void Start()
	{
		Host.NewScene();
		Host.loadLevel = Load;
		Application.dataPath = System.IO.Directory.GetCurrentDirectory();
		// Must come before Title, which loads the QuitPopup prefab that RegisterAll registers.
		Prefabs.RegisterAll();
		Title();
	}

	static void Load(string level)
	{
		if (level == "2_Main")
			Book();
	}

	public static void Title()
	{
		GameObject menu = new GameObject("MenuManager");
		menu.AddComponent<MenuManager>();
		QuitGUI quit = menu.AddComponent<QuitGUI>();
		quit.quitPopup = (GameObject)Resources.Load("MainPrefabs/QuitPopup");
		quit.btnMsgTarget = menu;
		Prefabs.Button(menu, "ButtonStudentBook", menu.GetComponent<MenuManager>(), "OnButtonStudentBook");
		Prefabs.Button(menu, "ButtonWorkBook", menu.GetComponent<MenuManager>(), "OnButtonWorkBook");
	}

	public static EBookGameManager Book()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		OnScreenDrawing drawing = camera.AddComponent<OnScreenDrawing>();
		Prefabs.Fill(drawing, camera);

		GameObject ui = new GameObject("UIRoot");
		Prefabs.Child(ui, "UIRootCamera").AddComponent<UICamera>();
		GameObject modelRoot = new GameObject("ModelPivot");

		GameObject go = new GameObject("EBookGameManager");
		// Kept inactive so the manager's Awake and OnEnable wait until every field and button
		// below is set.
		go.SetActive(false);
		go.AddComponent<AudioSource>();
		EBookGameManager book = go.AddComponent<EBookGameManager>();
		book.drawing = drawing;
		book.modelRoot = modelRoot;
		book.btnMsgTarget = go;
		// With CDFolder "cd" this gives "/cd/".
		book.cd_path = "/" + CDFolder + "/";
		book.MainUI = Prefabs.Child(ui, "MainUI");
		book.ScrollViewGrid = Prefabs.Child(ui, "ScrollViewGrid").transform;
		book.ScrollViewGrid.gameObject.AddComponent<UIGrid>();
		// Fill only replaces public fields that are still null, so drawing, modelRoot, MainUI and
		// ScrollViewGrid keep their values. The rest, such as nextButtonSprite, the unit lists and
		// ToolboxMenu, get fresh objects under UIRoot, which the wiring below relies on.
		Prefabs.Fill(book, ui);
		Prefabs.Button(ui, "ButtonChangeWindow", book, "OnChangeScreen").normalSprite = "zoomplusbutton";
		book.nextButtonSprite.AddComponent<UIButton>().onClick.Add(new EventDelegate(book, "OnClickButtonNext"));
		book.preButtonSprite.AddComponent<UIButton>().onClick.Add(new EventDelegate(book, "OnClickButtonPre"));
		Buttons(book);
		go.SetActive(true);
		return book;
	}

	static readonly string[] Menu = { "OnButtonLogo", "OnButtonStudent", "OnButtonWorkbook", "OnButtonSongAndChants", "OnButtonFlashcard", "OnButtonBoardgame", "OnButtonUnitListLeft", "OnButtonToolbox" };
	/// <summary>
	/// Pairs each tool's button name with its handler. The two differ, so ButtonUndo runs
	/// OnButtonReset.
	/// </summary>
	static readonly string[,] Tools = {
		{ "ButtonPencil", "OnButtonToolboxPencil" }, { "ButtonHighlighter", "OnButtonToolboxPencilLine" }, { "ButtonErase", "OnButtonErase" },
		{ "ButtonUndo", "OnButtonReset" }, { "ButtonArrow", "OnButtonArrow" }, { "ButtonToolboxClose", "OnButtonToolboxClose" }, { "ButtonText", "OnButtonToolboxText" },
	};
	static readonly string[] Colours = { "RED", "ORANGE", "YELLOW", "GREEN", "SKY", "BLUE", "PURPLE", "WHITE", "GRAY", "BLACK" };

	// The book's buttons as the scene wires them: the menu, each unit list's units, the scroll menu's opener and
	// arrows, the toolbox's tools (named apart from the activities' buttons, which some find by name) and its
	// colour buttons (tagged with their colour, passing themselves).
	static void Buttons(EBookGameManager book)
	{
		foreach (string method in Menu)
			Prefabs.Button(book.MainUI, method.Substring(2), book, method);
		foreach (GEAnimNGUI list in new[] { book.UnitListStudent, book.UnitListWorkbook, book.UnitListSong, book.UnitListFlash, book.UnitListBoardGame, book.UnitListUnit })
			for (int k = 1; k <= (list == book.UnitListSong ? 16 : 8); k++)
				Prefabs.Button(list.gameObject, "ButtonUnits" + k, book, "OnButtonUnits" + k);
		book.scroll_open_button.onClick.Add(new EventDelegate(book, "OnButtonScrollView"));
		book.ScrollUnitLeft.AddComponent<UIButton>().onClick.Add(new EventDelegate(book, "OnButtonScrollLeft"));
		book.ScrollUnitRight.AddComponent<UIButton>().onClick.Add(new EventDelegate(book, "OnButtonScrollRight"));
		for (int i = 0; i < Tools.GetLength(0); i++)
			Prefabs.Button(book.ToolboxMenu.gameObject, Tools[i, 0], book, Tools[i, 1]);
		foreach (string colour in Colours)
			Prefabs.Tagged(book.ToolboxMenu.gameObject, colour, colour, book, "OnButtonToolboxColorClose");
	}
}
