/*
 * Drives a page-turning e-book viewer. It loads one page prefab at a time from Resources under
 * modelRoot, slides the old page out and the new one in with iTween, and keeps the page and unit
 * state (nCurPage, nCurUnit, isWorkbook) that the arrow buttons, unit lists and thumbnail scroll
 * menu all read and change. Every page change goes through PagePlay: it picks the slide direction,
 * calls ChangeModel_Phase1 and later restores the buttons, and the iTween callbacks
 * OnCompleteDisappear and OnCompleteShow finish the turn. Menu panels are GEAnimNGUI objects, each
 * paired with a bool that records whether it is moved in. CD tracks, songs and click sounds share
 * the one AudioSource on this object, while player prefabs are spawned and destroyed around it.
 * Toolbox buttons set up an OnScreenDrawing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;


public class EBookGameManager : MonoBehaviour
{
	/// <summary>
	/// Distance in world units that a page slides during a turn. Going forward, the old page moves
	/// from its position to 16 units left, and the new page starts 16 units right and slides to its
	/// place.
	/// </summary>
	const int OFFSET_X = 16;

	public GameObject MainUI;
	public Transform ScrollViewGrid;
	/// <summary>
	/// Set as the UIButtonMessage target of the quit popup's Yes and No buttons in ShowQuitPopup.
	/// </summary>
	public GameObject btnMsgTarget;

	
	//*************************************
	// Private member variables
	//*************************************

	private GameObject audioPlayer;
 	private GameObject FlashPlayer;
 	/// <summary>
 	/// Null while no popup exists. ShowQuitPopup only instantiates when it is null, so pressing
 	/// Escape again does not stack popups.
 	/// </summary>
 	private GameObject objPopup; 	// Quit popup

	AudioClip sndOpenBook;
	AudioClip sndTouch;

	/// <summary>
	/// Set true by DisplayMenu and cleared only by iTween_OnComplete.
	/// </summary>
	bool isMoving = false;

	/// <summary>
	/// Instantiated once in Awake and kept alive. It is only toggled active, shown while the scroll
	/// menu is up or through ShowBlind.
	/// </summary>
	GameObject objBlind;

	public GameObject modelRoot;
	public GameObject model;
	/// <summary>
	/// The model that is sliding out. ChangeModel_Phase1 moves the current model here before a new
	/// one is created.
	/// </summary>
	GameObject	prevModel;
	GameObject  prevText;
	private string sModelPath;
	
	[HideInInspector]
	public int nCurPage = 0;		// Current page
	/// <summary>
	/// Page whose thumbnail background ScrollViewUp highlighted. ScrollViewDown resets that
	/// thumbnail when the menu closes.
	/// </summary>
	int 	nPrevScrollPage = 0;	// Previous page in Scroll view
	/// <summary>
	/// Last page passed to PagePlay. Comparing it with the next target picks the slide direction.
	/// </summary>
	int     nPrevPage = 0;          // Previous page
	/// <summary>
	/// Last book page. Next clamps to it, and the arrows and OnCompleteShow hide the next arrow
	/// there.
	/// </summary>
	private int thumbnail_count = 42;
	/// <summary>
	/// Last workbook page, used the same way as thumbnail_count while isWorkbook is set.
	/// </summary>
	private int workbook_count = 24;
	
	AudioSource audioSource;
	public float audioLength;

	bool isMute	= false;
	bool isPause	= false;
	bool isScript	= false;
	bool isScroll	= false;
	bool bShowPopup = false;		// Quit popup

	//*************************************
	//Toolbox
	//*************************************
	public GEAnimNGUI ScrollMenu;
	/// <summary>
	/// Each panel below is paired with a bool flag, and MoveIn and MoveOut are only issued when the
	/// flag says the panel is in the other state.
	/// </summary>
	public GEAnimNGUI ToolboxMenu;
	bool isToolboxMenu	= false;
	bool isToolboxColor	= false;

	//*************************************
	//UnitList
	//*************************************
	public GEAnimNGUI UnitListStudent;
	public GEAnimNGUI UnitListWorkbook;
	public GEAnimNGUI UnitListSong;
	public GEAnimNGUI UnitListFlash;
	public GEAnimNGUI UnitListBoardGame;
	public GEAnimNGUI UnitListUnit;

	bool isUnitListLeft	= false;
	bool isUnitListStudent	= false;
	bool isUnitListWorkbook	= false;
	bool isUnitListSong	= false;
	bool isUnitListFlash	= false;
	bool isUnitListBoardGame	= false;
	bool isUnitListUnit	= false;
	//*************************************
	//ScrollMenu Button
	//*************************************
	
	public UIButton scroll_open_button;
	public GameObject nextButtonSprite;
	public GameObject preButtonSprite;

	GameObject PageButtons;
	GameObject prePageButtons;

	public bool isShowNextPreButton = true;

	//*************************************
	//Book Menu
	//*************************************
	private int nCurUnit 	= 1;
	/// <summary>
	/// First of the five pages that AddScrollItem shows as thumbnails. ScrollButtonSetting sets it
	/// to 3 + 5 × (unit − 1), so unit 4 starts at 18.
	/// </summary>
	int startPage 		= 3;	// Unit1 start page ... In ScrollMenu

	public GameObject ScrollUnitLeft;
	public UILabel ScrollUnitLeftLabel;

	public GameObject ScrollUnitRight;
	public UILabel ScrollUnitRightLabel;

	string currentMenuName 	= string.Empty;
	//*************************************
	//Song & Chant
	//*************************************

	bool isMenu = true;
	bool isCDPlaying = false;
	
	GameObject BoardGamePlayer;

	UICamera prePageUICamera;
	/// <summary>
	/// Indexed by page number and filled by CreateModelAndText for book pages only. Pages 0 to 42
	/// fit in the 47 slots.
	/// </summary>
	UICamera[] pageUICamera = new UICamera[47];
	
	bool isWorkbook = false;
	/// <summary>
	/// +1 when moving to a higher page and −1 when moving back. It decides which side pages slide
	/// to and from.
	/// </summary>
	int nOffset = 1;

	//*************************************
	//Toolbox
	//*************************************
	GameObject inputText;
	bool isToolboxText = false;
	bool isMouse			= false;
	bool isPencilLine		= false;
	public OnScreenDrawing drawing;

	//*************************************
	//Song and chants
	//*************************************
	SongPlayer playerScript;
	/// <summary>
	/// Prefab path that SongPlay sets before OnShowSongPlayer instantiates from it, so the order of
	/// those two calls matters.
	/// </summary>
	string songPlayerPath;
	/// <summary>
	/// True while the mr_ track is loaded by SongChange and false while the song_ track is.
	/// </summary>
	bool isMR = false;
	// song num
	int songCurrentNumber;
	public string cd_path;

	//**************************************
	// Unity functions
	//**************************************

	// Use this for initialization
	void Awake () {


		//Book Animation	         
		if (enabled) {
			// Turns off automatic GUI animation so panels only move when MoveIn or MoveOut is
			// called.
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
		}

		// Builds the first thumbnail strip from the default startPage of 3, covering pages 3 to 7.
		AddScrollItem();
		
		//**************************************
		// Load sound file
		//**************************************
		sndTouch = Resources.Load("sound/TW_Touch", typeof(AudioClip)) as AudioClip;
		sndOpenBook = Resources.Load("sound/openbook", typeof(AudioClip)) as AudioClip;

		// Creates page 0 without a slide-in. This also sets PageButtons, which Start dereferences,
		// so it must run here in Awake.
		nOffset = 1;
		CreateModelAndText(false);
		
		// Hidden until the scroll menu opens.
		objBlind = Instantiate(Resources.Load("MainPrefabs/Blind"), new Vector3(30, 0, -3), Quaternion.identity) as GameObject;
		objBlind.SetActive(false);

		// Cached AudioSource. PagePlay, DisplayMenu and ReplayAudio fetch the same component again
		// with GetComponent.
		audioSource = GetComponent<AudioSource>();
		
		// Resets x and y scale to 1 and keeps the root's existing z scale.
		modelRoot.transform.localScale = new Vector3(1, 1, modelRoot.transform.localScale.z);

		// Drawing stays off until a pencil tool is chosen, so clicks reach the page at first.
		drawing.enabled = false;
	}

	public void OnChangeScreen() {
		// Toggles fullscreen and swaps the zoom button's sprite to the opposite action. Zoom-minus
		// shows while fullscreen and zoom-plus while windowed.
		GameObject zoombtn = GameObject.Find("ButtonChangeWindow");
		if ( !Screen.fullScreen ) {
			zoombtn.GetComponent<UIButton>().normalSprite = "zoomminusbutton";
			Screen.fullScreen = true;
		} else {
			zoombtn.GetComponent<UIButton>().normalSprite  = "zoomplusbutton";
			Screen.fullScreen = false;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		MainUI.SetActive(true);
		// The book opens on page 0, so there is no previous page to show.
		preButtonSprite.SetActive(false);
		// Page 0 falls in unit 1, so checkUnit hides the left unit arrow.
		checkUnit();
		PageButtons.transform.localPosition += new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape always opens the quit confirmation rather than quitting at once.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ShowQuitPopup();
		}
	}
	//**************************************
	// UnitList
	//**************************************
	//Logo
	public void OnButtonLogo(){
		// Jumps to page 1 only when not already there, so a repeated press starts no new slide.
		if(nCurPage != 1){
			StartCoroutine(PagePlay(1));
		}
		UnitListAllClear();
	}

	//Student
	public void OnButtonStudent(){
		// Each menu button only records which list it belongs to. ShowUnitList then toggles that
		// list, and GotoUnitPage later reads the same name to decide what a unit number means.
		currentMenuName = "Student";
		ShowUnitList();
	}

	//Workbook
	public void OnButtonWorkbook(){
		currentMenuName = "Workbook";
		ShowUnitList();
	}

	//Song&Chants
	public void OnButtonSongAndChants(){
		currentMenuName = "Song";
		ShowUnitList();
	}

	//Flashcard
	public void OnButtonFlashcard(){
		currentMenuName = "Flashcard";
		ShowUnitList();
	}

	//Boardgame
	public void OnButtonBoardgame(){
		currentMenuName = "Boardgame";
		ShowUnitList();
	}

	//Unit
	public void OnButtonUnitListLeft(){
		currentMenuName = "Unit";
		ShowUnitList();
	}

	//Unitlist close
	private void UnitListAllClear(){
		// Moves out only the lists whose flag says they are in, and clears each flag. Lists
		// already out get no second MoveOut.
		if(isUnitListStudent){
			isUnitListStudent = false;
			UnitListStudent.MoveOut();
		}

		if(isUnitListWorkbook){
			isUnitListWorkbook = false;
			UnitListWorkbook.MoveOut();
		}
		
		if(isUnitListSong){
			isUnitListSong = false;
			UnitListSong.MoveOut();
		}
		
		if(isUnitListFlash){
			isUnitListFlash = false;
			UnitListFlash.MoveOut();
		}
		
		if(isUnitListBoardGame){
			isUnitListBoardGame = false;
			UnitListBoardGame.MoveOut();
		}
		
		if(isUnitListUnit){
			isUnitListUnit = false;
			UnitListUnit.MoveOut();
		}
	}
	//UnitList Show
	private void ShowUnitList(){
		// Closes the scroll menu and toolbox through their own toggles, which are only called when
		// open, so those calls can only close them.
		if(isScroll){
			OnButtonScrollView ();
		}
		
		if (isToolboxMenu){
			OnButtonToolbox ();
		}

		// A second press of the same menu button closes its list. Pressing a different one clears
		// every open list first, so at most one list is in. Names with no case here, such as
		// "toolbox", do nothing.
		switch(currentMenuName){
		case "Student":
			if(!isUnitListStudent){
				UnitListAllClear();
				isUnitListStudent = true;
				UnitListStudent.MoveIn();
			}else{
				isUnitListStudent = false;
				UnitListStudent.MoveOut();
			}
			
			break;
			
		case "Workbook":
			if(!isUnitListWorkbook){
				UnitListAllClear();
				isUnitListWorkbook = true;
				UnitListWorkbook.MoveIn();
			}else{
				isUnitListWorkbook = false;
				UnitListWorkbook.MoveOut();
			}
			
			break;
			
		case "Song":
			if(!isUnitListSong){
				UnitListAllClear();
				isUnitListSong = true;
				UnitListSong.MoveIn();
			}else{
				isUnitListSong = false;
				UnitListSong.MoveOut();
			}
			break;
			
		case "Flashcard":
			if(!isUnitListFlash){
				UnitListAllClear();
				isUnitListFlash = true;
				UnitListFlash.MoveIn();
			}else{
				isUnitListFlash = false;
				UnitListFlash.MoveOut();
			}
			
			break;
			
		case "Boardgame":
			if(!isUnitListBoardGame){
				UnitListAllClear();
				isUnitListBoardGame = true;
				UnitListBoardGame.MoveIn();
			}else{
				isUnitListBoardGame = false;
				UnitListBoardGame.MoveOut();
			}
			break;
			
		case "Unit":
			if(!isUnitListUnit){
				UnitListAllClear();
				isUnitListUnit = true;
				UnitListUnit.MoveIn();
			}else{
				isUnitListUnit = false;
				UnitListUnit.MoveOut();
			}
			
			break;
		}
	}
	//UnitList
	//page : 1 2 3 4 5 6 7 8
	public void GotoUnitPage(int pageNum){
		// The number means a unit for Student and Workbook, a page for Unit, a song for Song, and
		// a unit for Flashcard and Boardgame. Which one applies depends on the last menu button
		// pressed.
		switch(currentMenuName){
		case "Student":
			GotoUnitPageMoveStudent(pageNum);
			break;
			
		case "Workbook":
			GotoUnitPageMoveWorkbook(pageNum);
			break;
			
		case "Unit":
			GotoUnitPageMove(pageNum);
			break;
			
		case "Song":
			GotoUnitSongMove(pageNum);
			break;
		case "Flashcard":
			GotoUnitFlashcardMove(pageNum);
			break;
		case "Boardgame":
			GotoUnitBoardGame(pageNum);
			break;
		}
	}
	//Unit1 ~ Unit 16
	public void OnButtonUnits1(){
		// One parameterless handler per unit button, each forwarding its fixed number.
		GotoUnitPage(1);
	}
	public void OnButtonUnits2(){
		GotoUnitPage(2);
	}
	public void OnButtonUnits3(){
		GotoUnitPage(3);
	}
	public void OnButtonUnits4(){
		GotoUnitPage(4);
	}
	public void OnButtonUnits5(){
		GotoUnitPage(5);
	}
	public void OnButtonUnits6(){
		GotoUnitPage(6);
	}
	public void OnButtonUnits7(){
		GotoUnitPage(7);
	}
	public void OnButtonUnits8(){
		GotoUnitPage(8);
	}
	public void OnButtonUnits9(){
		GotoUnitPage(9);
	}
	public void OnButtonUnits10(){
		GotoUnitPage(10);
	}
	public void OnButtonUnits11(){
		GotoUnitPage(11);
	}
	public void OnButtonUnits12(){
		GotoUnitPage(12);
	}
	public void OnButtonUnits13(){
		GotoUnitPage(13);
	}
	public void OnButtonUnits14(){
		GotoUnitPage(14);
	}
	public void OnButtonUnits15(){
		GotoUnitPage(15);
	}
	public void OnButtonUnits16(){
		GotoUnitPage(16);
	}
	//Student unitlist page2page
	void GotoUnitPageMove(int pageNum){
		// Uses pageNum directly as the book page number. Unlike the Student path there is no
		// unit-to-page mapping.
		isUnitListUnit = false;
		UnitListUnit.MoveOut();
		nextButtonSprite.SetActive(true);
		preButtonSprite.SetActive(true);

		PageButtons.SetActive(true);
		int nCheckPage = nCurPage;
		nCurPage = pageNum;
		// Only a real page change triggers a turn. Choosing the current page just closes the
		// scroll menu if it is open.
		if(nCurPage != nCheckPage){
			checkUnit();
			StartCoroutine(PagePlay(nCurPage));		

			isScroll = false;
			StartCoroutine(DisplayMenu(false	, false));
			ShowPageButtons();
		}else{
			// if curPage is about page , menu out.
			if(isScroll){
				OnButtonScrollView();
			}
		}
		ScrollButtonSetting();
		AddScrollItem();
	}

	//Student unitlist page2page
	void GotoUnitPageMoveStudent(int pageNum){
		// −1 when coming from workbook mode, so the book page is always reloaded even if its
		// number equals the workbook page just shown.
		int nCheckPage = isWorkbook ? -1 : nCurPage;
		isWorkbook = false;
		scroll_open_button.enabled = true;
		isUnitListStudent = false;
		UnitListStudent.MoveOut();
		// Unit n maps to book page 3 + 5 × (n − 1); for example, unit 4 goes to page 18. Numbers
		// outside 1 to 8 leave nCurPage unchanged.
		switch(pageNum)
		{
		case 1:
			nCurPage = 3;
			break;
			
		case 2:
			nCurPage = 8;
			break;

		case 3 :
			nCurPage = 13;
			break;
			
		case 4 :
			nCurPage = 18;
			break;
			
		case 5 :
			nCurPage = 23;
			break;
			
		case 6 :
			nCurPage = 28;
			break;
			
		case 7 :
			nCurPage = 33;
			break;
			
		case 8 :
			nCurPage = 38;
			break;
		}
		if(nCurPage != nCheckPage){
			checkUnit();
			StartCoroutine(PagePlay(nCurPage));		

			isScroll = false;
			StartCoroutine(DisplayMenu(false	, false));
			ShowPageButtons();
		}else{
			// if curPage is about page , menu out.
			if(isScroll){
				OnButtonScrollView();
			}
		}
		ScrollButtonSetting();
		AddScrollItem();
		// Both arrows are forced back on after the turn has been set up.
		nextButtonSprite.SetActive(true);
		preButtonSprite.SetActive(true);
	}
	
	//Workbook unitlist page2page
	void GotoUnitPageMoveWorkbook(int pageNum){
		isUnitListWorkbook = false;
		UnitListWorkbook.MoveOut();
		// The thumbnail menu is not offered for workbook pages.
		scroll_open_button.enabled = false;
		nextButtonSprite.SetActive(true);
		preButtonSprite.SetActive(true);
		// Must be set before PagePlay so CreateModelAndText loads from the Workbook folder.
		isWorkbook = true;
		// Unit n maps to workbook page 1 + 3 × (n − 1); for example, unit 3 goes to page 7. Unit 1
		// lands on page 1, the first workbook page, so the previous arrow is hidden.
		switch(pageNum)
		{
		case 1:
			nCurPage = 1;
			preButtonSprite.SetActive(false);
			break;
			
		case 2:
			nCurPage = 4;
			break;
			
		case 3 :
			nCurPage = 7;
			break;
			
		case 4 :
			nCurPage = 10;
			break;
			
		case 5 :
			nCurPage = 13;
			break;
			
		case 6 :
			nCurPage = 16;
			break;
			
		case 7 :
			nCurPage = 19;
			break;
			
		case 8 :
			nCurPage = 22;
			break;
		}
		
		// Unlike the book paths, this always starts a turn, even when the target is the page
		// already shown.
		StartCoroutine(PagePlay(nCurPage));		
	}

	//FlashCard
	void GotoUnitFlashcardMove(int unitNum){
		// currentMenuName is still "Flashcard" and its list is open, so this ShowUnitList call
		// closes the list before the player opens.
		ShowUnitList();
		OnShowFlashPlayer(unitNum);
	}
	
	//Board Game
	void GotoUnitBoardGame(int unitNum){
		ShowUnitList();
		OnShowBoardGame(unitNum);
	}

	//Song&Chants
	void GotoUnitSongMove(int pageNum){
		ShowUnitList();
		SongPlay(pageNum);
	}

	public void SongChange(float runningtime){
		// Switches between the song and mr versions of the current number. For example, number 7
		// alternates between song_07 and mr_07.
		if(!isMR){
			isMR = true;
			string SongPath = "SongAndChant/mr_mp3/mr_" + string.Format("{0:00}", songCurrentNumber);
			AudioClip LoadSongClip = Resources.Load (SongPath) as AudioClip;
			audioSource.clip = LoadSongClip;
		}else{
			isMR = false;
			string SongPath = "SongAndChant/song_mp3/song_" + string.Format("{0:00}", songCurrentNumber);
			AudioClip LoadSongClip = Resources.Load (SongPath) as AudioClip;
			audioSource.clip = LoadSongClip;
		}
		// The time is set after the clip is swapped so the position applies to the new clip and
		// playback continues at runningtime.
		SetAudio(runningtime);
		audioSource.Play();

	}

	public void SongPlay(int songNumber){
		
		// Page arrows are hidden while a song player is up. OnQuitAudioPlayer decides whether they
		// come back.
		nextButtonSprite.SetActive(false);
		preButtonSprite.SetActive(false);

		songCurrentNumber = songNumber;

		// Each case loads the vocal track, sets the player prefab path before OnShowSongPlayer
		// reads it, and stores the number as a string under "scriptName". Numbers outside 1 to 16
		// only hide the arrows and record songCurrentNumber.
		switch (songCurrentNumber) {
		case 1:
			//Load AudioFile			
			AudioClip m_AudioFile = Resources.Load ("SongAndChant/song_mp3/song_01") as AudioClip;			
			//Load CD player
			songPlayerPath = "SongAndChant/AudioPlayer_Song_1";
			OnShowSongPlayer(m_AudioFile);		
			PlayerPrefs.SetString ("scriptName", "1");
			break;
		case 2:
			AudioClip m_AudioFile2 = Resources.Load ("SongAndChant/song_mp3/song_02") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_2";
			OnShowSongPlayer(m_AudioFile2);		
			PlayerPrefs.SetString ("scriptName", "2");
			break;
		case 3:
			AudioClip m_AudioFile3 = Resources.Load ("SongAndChant/song_mp3/song_03") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_3";
			OnShowSongPlayer(m_AudioFile3);		
			PlayerPrefs.SetString ("scriptName", "3");
			break;
		case 4:
			AudioClip m_AudioFile4 = Resources.Load ("SongAndChant/song_mp3/song_04") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_4";
			OnShowSongPlayer(m_AudioFile4);		
			PlayerPrefs.SetString ("scriptName", "4");
			break;
		case 5:
			AudioClip m_AudioFile5 = Resources.Load ("SongAndChant/song_mp3/song_05") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_5";
			OnShowSongPlayer(m_AudioFile5);		
			PlayerPrefs.SetString ("scriptName", "5");
			break;
		case 6:
			AudioClip m_AudioFile6 = Resources.Load ("SongAndChant/song_mp3/song_06") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_6";
			OnShowSongPlayer(m_AudioFile6);		
			PlayerPrefs.SetString ("scriptName", "6");
			break;		
		case 7:
			AudioClip m_AudioFile7 = Resources.Load ("SongAndChant/song_mp3/song_07") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_7";
			OnShowSongPlayer(m_AudioFile7);		
			PlayerPrefs.SetString ("scriptName", "7");
			break;
		case 8:
			AudioClip m_AudioFile8 = Resources.Load ("SongAndChant/song_mp3/song_08") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_8";
			OnShowSongPlayer(m_AudioFile8);		
			PlayerPrefs.SetString ("scriptName", "8");
			break;
		case 9:
			AudioClip m_AudioFile9 = Resources.Load ("SongAndChant/song_mp3/song_09") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_9";
			OnShowSongPlayer(m_AudioFile9);		
			PlayerPrefs.SetString ("scriptName", "9");
			break;
		case 10:
			AudioClip m_AudioFile10 = Resources.Load ("SongAndChant/song_mp3/song_10") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_10";
			OnShowSongPlayer(m_AudioFile10);		
			PlayerPrefs.SetString ("scriptName", "10");
			break;
		case 11:
			AudioClip m_AudioFile11 = Resources.Load ("SongAndChant/song_mp3/song_11") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_11";
			OnShowSongPlayer(m_AudioFile11);		
			PlayerPrefs.SetString ("scriptName", "11");
			break;
		case 12:
			AudioClip m_AudioFile12 = Resources.Load ("SongAndChant/song_mp3/song_12") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_12";
			OnShowSongPlayer(m_AudioFile12);		
			PlayerPrefs.SetString ("scriptName", "12");
			break;
		case 13:
			AudioClip m_AudioFile13 = Resources.Load ("SongAndChant/song_mp3/song_13") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_13";
			OnShowSongPlayer(m_AudioFile13);		
			PlayerPrefs.SetString ("scriptName", "13");
			break;
		case 14:
			AudioClip m_AudioFile14 = Resources.Load ("SongAndChant/song_mp3/song_14") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_14";
			OnShowSongPlayer(m_AudioFile14);		
			PlayerPrefs.SetString ("scriptName", "14");
			break;		
		case 15:
			AudioClip m_AudioFile15 = Resources.Load ("SongAndChant/song_mp3/song_15") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_15";
			OnShowSongPlayer(m_AudioFile15);		
			PlayerPrefs.SetString ("scriptName", "15");
			break;
		case 16:
			AudioClip m_AudioFile16 = Resources.Load ("SongAndChant/song_mp3/song_16") as AudioClip;			
			songPlayerPath = "SongAndChant/AudioPlayer_Song_16";
			OnShowSongPlayer(m_AudioFile16);		
			PlayerPrefs.SetString ("scriptName", "16");
			break;
		}
	}
	
	private void checkUnit(){
		//NextPageButtons and PrePageButtons Set Page 
		nCurUnit = checkUnitFromPage(nCurPage);
		//Set ScrollUnitLeft and ScrollUnitRight
		switch(nCurUnit)
		{
			case 1:
				ScrollUnitLeft.SetActive(false);
				ScrollUnitRight.SetActive(true);
				break;
			case 8:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(false);
				break;
			default:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				break;
		}
	}
	
	/// <summary>
	/// Page 0 to 7 is unit 1, then each unit spans five pages: 8 to 12 is unit 2, and so on up to
	/// 38 to 42 for unit 8. For example, page 20 gives unit 4, and a negative page or one of 43 and
	/// above gives 0.
	/// </summary>
	private int checkUnitFromPage(int pageNum){
		int unitNum = 0;
		if((pageNum>=0)&&(pageNum<8)){
			unitNum = 1;
		}else if((pageNum>=8)&&(pageNum<13)){
			unitNum = 2;
		}
		if((pageNum >= 13)&&(pageNum < 18)){
			unitNum = 3;
		}
		if((pageNum >= 18)&&(pageNum < 23)){
			unitNum = 4;
		}
		
		if((pageNum >= 23)&&(pageNum < 28)){
			unitNum = 5;
		}
		if((pageNum >= 28)&&(pageNum < 33)){
			unitNum = 6;
		}
		
		if((pageNum >= 33)&&(pageNum < 38)){
			unitNum = 7;
		}
		
		if((pageNum >= 38)&&(pageNum < 43)){
			unitNum = 8;
		}
		
		return unitNum;
	}

	//**************************************
	// Page navigation
	//**************************************
	public void OnClickButtonNext(){
		if(isWorkbook){
			// Clamps at the last workbook page. The next arrow is hidden here and only
			// OnCompleteShow brings it back after the slide, unless the page is the last one.
			nCurPage++;
			if(nCurPage >= workbook_count){
				nCurPage = workbook_count;
				nextButtonSprite.SetActive(false);
			}
			preButtonSprite.SetActive(true);
			nextButtonSprite.SetActive(false);
			preButtonSprite.SetActive(true);
			StartCoroutine(PagePlay(nCurPage));
		}else{
			// Book mode also hides the page's own button group during the turn, since ShowButton
			// re-enables it 0.2 s later. It then refreshes the unit arrows and thumbnails for the
			// new page.
			nCurPage++;
			if(nCurPage >= thumbnail_count){
				nCurPage = thumbnail_count;
				nextButtonSprite.SetActive(false);
			}
			preButtonSprite.SetActive(true);
			nextButtonSprite.SetActive(false);
			PageButtons.SetActive(false);
			checkUnit();
			StartCoroutine(PagePlay(nCurPage));
			ScrollButtonSetting();
			AddScrollItem();
		}
		// Unit lists close and any drawing is wiped, so annotations do not carry over to the next
		// page.
		UnitListAllClear();
		if(drawing.enabled){
			drawing.AllClear();
		}
	}

	public void OnClickButtonPre(){
		if(isWorkbook){
			// Clamps at 0. The previous arrow stays hidden until OnCompleteShow shows it, which
			// happens except on page 0 (book) or page 1 (workbook).
			nCurPage--;
			if(nCurPage <= 0){
				nCurPage = 0;
				preButtonSprite.SetActive(false);
			}
			nextButtonSprite.SetActive(true);
			preButtonSprite.SetActive(false);
			StartCoroutine(PagePlay(nCurPage));
			ScrollButtonSetting();
		}else{
			nCurPage--;
			if(nCurPage <= 0){
				nCurPage = 0;
				preButtonSprite.SetActive(false);
			}
			nextButtonSprite.SetActive(true);
			preButtonSprite.SetActive(false);
			PageButtons.SetActive(false);
			checkUnit();
			StartCoroutine(PagePlay(nCurPage));
			ScrollButtonSetting();
			AddScrollItem();
		}
		UnitListAllClear();
		if(drawing.enabled){
			drawing.AllClear();
		}
	}
	
	//**************************************
	// Quit Player
	//**************************************
	public void OnQuitBoardGame(){
		// Restores the arrows, removes the board game and resets the cursor to the system default
		// by passing a null texture.
		isShowNextPreButton = true;
		ShowPageButtons();
		Destroy(BoardGamePlayer);
		Cursor.SetCursor(null, Vector3.zero, CursorMode.Auto);
	}
	public void OnQuitFlashPlayer(){
		isShowNextPreButton = true;
		ShowPageButtons();
		Destroy(FlashPlayer);
	}
	
	//**************************************
	// Show CD Player
	//**************************************
	
	public void HidePageButtons(){
		isShowNextPreButton = false;
		nextButtonSprite.SetActive(false);
		preButtonSprite.SetActive(false);
	}
	
	public void ShowPageButtons(){
		// Arrow visibility from the book bounds: only next on page 0, only previous on page
		// thumbnail_count, both otherwise.
		if(nCurPage == 0){
			nextButtonSprite.SetActive(true);
			preButtonSprite.SetActive(false);
		}else if(nCurPage == thumbnail_count){
			nextButtonSprite.SetActive(false);
			preButtonSprite.SetActive(true);
		}else{
			nextButtonSprite.SetActive(true);
			preButtonSprite.SetActive(true);
		}
	}
	
	public void OnShowFlashPlayer(int UnitNum){
		
		nextButtonSprite.SetActive(false);
		preButtonSprite.SetActive(false);
		// Stores the unit and a start value of (unit − 1) × 0.15 in PlayerPrefs; for example, unit
		// 3 stores 0.3. The player prefab is spawned at y = 20.
		PlayerPrefs.SetInt("Unit",UnitNum);
		PlayerPrefs.SetFloat("unitListStart",(UnitNum-1)*(0.15f));
		FlashPlayer = Instantiate(Resources.Load("MainPrefabs/FlashCardPlayer"), new Vector3(0, 20, 0), Quaternion.identity) as GameObject;
	}
	public void OnShowBoardGame(int UnitNum){
		
		nextButtonSprite.SetActive(false);
		preButtonSprite.SetActive(false);
		PlayerPrefs.SetInt("Unit",UnitNum);
		PlayerPrefs.SetFloat("unitListStart",(UnitNum-1)*(0.15f));

		// Unit n loads BoardGame_0n. Numbers outside 1 to 8 spawn nothing and leave
		// BoardGamePlayer unchanged.
		switch(UnitNum){
		case 1:
			string boardgame_1 = "BoardGame/BoardGame_01";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_1), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
			
		case 2:
			
			string boardgame_2 = "BoardGame/BoardGame_02";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_2), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 3:
			
			string boardgame_3 = "BoardGame/BoardGame_03";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_3), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 4:
			
			string boardgame_4 = "BoardGame/BoardGame_04";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_4), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 5:
			
			string boardgame_5 = "BoardGame/BoardGame_05";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_5), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 6:
			
			string boardgame_6 = "BoardGame/BoardGame_06";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_6), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 7:
			
			string boardgame_7 = "BoardGame/BoardGame_07";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_7), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		case 8 :
			
			string boardgame_8 = "BoardGame/BoardGame_08";
			BoardGamePlayer = Instantiate(Resources.Load(boardgame_8), 
			                            new Vector3(0, 20, 0),Quaternion.identity) as GameObject;
			break;
		}
		
	}
	public void OnShowAudioPlayer(string audiosource){
		
		// Only one CD player at a time, guarded by isCDPlaying. In book mode the page's UICamera
		// is disabled so touches do not reach the page under the player.
		if(!isCDPlaying){
			audioPlayer = Instantiate(Resources.Load("MainPrefabs/AudioPlayer_CD"), 
			                          new Vector3(20, 0, 0),Quaternion.identity) as GameObject;
			
			AudioPlayer playerScript = audioPlayer.GetComponent<AudioPlayer>();
			isCDPlaying = true;
			if(!isWorkbook){
				pageUICamera[nCurPage].enabled = false;
			}
			StartCoroutine(LoadAudioFile(audiosource, playerScript));
		}
	}

	//Load the CD track from its file, then play it as with an AudioClip
	private IEnumerator LoadAudioFile(string path, AudioPlayer playerScript){
		UnityWebRequest request = UnityWebRequestMultimedia.GetAudioClip("file://" + path, AudioType.MPEG);
		yield return request.SendWebRequest();
		// On error, the message is logged and the player is told to quit. The request is disposed
		// on both paths.
		if(string.IsNullOrEmpty(request.error)){
			AudioClip audioclip = DownloadHandlerAudioClip.GetContent(request);
			playerScript.OnSetTargetFile(audioclip);
			audioSource.clip = audioclip;
			audioSource.Play();
		}else{
			Debug.Log(request.error);
			playerScript.OnQuitAudioPlayer();
		}
		request.Dispose();
	}
	
	//Show Audioplayer with AudioClip
  	public void OnShowAudioPlayer(AudioClip audioclip){
		
		// Same as the string overload, but the clip is already loaded, so playback starts at once.
		if(!isCDPlaying){
			audioPlayer = Instantiate(Resources.Load("MainPrefabs/AudioPlayer_CD"), 
			                          new Vector3(20, 0, 0),Quaternion.identity) as GameObject;
			
			AudioPlayer playerScript = audioPlayer.GetComponent<AudioPlayer>();
			playerScript.OnSetTargetFile(audioclip);
			audioSource.clip = audioclip;
			audioSource.Play();
			isCDPlaying = true;
			if(!isWorkbook){
				pageUICamera[nCurPage].enabled = false;
			}
		}
	}
	
	void OnShowSongPlayer(AudioClip audiosource){
		// Records the clip length even when a player is already up. The SongPlayer is kept in
		// playerScript for OnScriptShow.
		audioLength = audiosource.length;
		if(!isCDPlaying){
			audioPlayer = Instantiate(Resources.Load(songPlayerPath), 
			                          new Vector3(0, 0, 0),Quaternion.identity) as GameObject;
			
			playerScript = audioPlayer.GetComponent<SongPlayer>();
			
			audioSource.clip = audiosource;
			audioSource.Play ();
			isCDPlaying = true;
		}
	}
	
	public void OnQuitAudioPlayer(){
		// Rewinds to 0 after stopping so the next play starts from the beginning.
		audioSource.Stop();
		SetAudio(0);
		Destroy(audioPlayer);
		string isPlaySong = PlayerPrefs.GetString("AudioIsPlaying");
		// An "AudioIsPlaying" flag of "Y" is consumed by resetting it to "N" and leaves the arrows
		// hidden. Any other value restores the arrows.
		if(isPlaySong == "Y"){
			PlayerPrefs.SetString("AudioIsPlaying","N");
		}else{
			isShowNextPreButton = true;
			ShowPageButtons();
		}
		
		isCDPlaying = false;
		if(!isWorkbook){
			pageUICamera[nCurPage].enabled = true;
		}
	}

	public void OnEnableTouch(){
		// Re-enables touch on the current page by indexing its cached camera.
		pageUICamera[nCurPage].enabled = true;
	}
	
	public void OnClickButtonPlay(){
		// Toggles pause and resume. isPause tracks the state, and OnPause and OnRePlay do not
		// update it.
		if(!isPause){
			isPause = true;
			audioSource.Pause();
		}else{
			isPause = false;
			audioSource.Play ();
		}
	}	
	
	public void AudioPause(){
		isPause = true;
		audioSource.Pause();
	}
	
	public void AudioPlay(){
		isPause = false;
		audioSource.Play ();
	}

	public void OnPause(){
		audioSource.Pause();
	}
	
	public void OnRePlay(){
		audioSource.Play ();
		
	}
	
	public void OnClickButtonMute(){
		// Flips mute and keeps isMute in step with the AudioSource.
		if(!isMute){
			isMute = true;
			audioSource.mute = true;
		}else{
			isMute = false;
			audioSource.mute = false;	
		}
	}
	
	public void SetVolume(float volume){
		    // AudioSource volume runs from 0 to 1.
		    audioSource.volume = volume;
			Debug.Log ("Setvolume : " + volume);
	}

	public void SetAudio(float audioNum){
		Debug.Log ("SetAudio : " + audioNum);
		// Seeks the current clip to the given time in seconds. OnQuitAudioPlayer passes 0 to
		// rewind.
		audioSource.time = audioNum;
	}
	
	public void StopAudio(){
		audioSource.Stop();
	}
	
	public void OnClickButtonScript(){
		// Only flips the flag. No visible behaviour reads isScript.
		if(!isScript){
			isScript = true;
		}else{
			
			isScript = false;
		}
	}
	
	public void OnScriptShow(string script){
		// Forwards to the SongPlayer cached by OnShowSongPlayer, so a song player must have been
		// shown first.
		playerScript.scriptAnimation(script);
	}
	
	//**************************************
	// Display page
	//**************************************

	public void ShowQuitPopup()
	{
		bShowPopup = true;
		if(null == objPopup)
		{
			objPopup = Instantiate(Resources.Load("MainPrefabs/QuitPopup"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			
			// The buttons are found by name across the whole scene right after instantiation and
			// routed to btnMsgTarget.
			GameObject btnYes = GameObject.Find("1.btnYes");
			GameObject btnNo = GameObject.Find("2.btnNo");
			
			btnYes.GetComponent<UIButtonMessage>().target = btnMsgTarget;
			btnNo.GetComponent<UIButtonMessage>().target = btnMsgTarget;
		}
	}


	void OnPopupWindowBtnClicked(GameObject pGO)
	{
		// Yes quits the application. Any other button destroys the popup and nulls the field so
		// the next Escape creates a fresh one.
		if(pGO.name == "1.btnYes")
		{
			Debug.Log ("OnPopupWindowBtnClicked ~~~~ YES");
			Application.Quit();
		}else{
			Debug.Log ("OnPopupWindowBtnClicked ~~~~ No");
			Destroy(objPopup);
			objPopup = null;
			bShowPopup = false;
		}
	}



	public void SoundPlay (AudioClip source) {
		// Replaces whatever clip is loaded, so this interrupts a playing track.
		audioSource.clip = source;
		audioSource.Play ();
	}

	//************************
	//Toolbox
	//************************
	public void OnButtonToolbox()
	{
		// Closes unit lists and the scroll menu before toggling, so the toolbox never overlaps
		// them.
		UnitListAllClear();
		if(isScroll){
			OnButtonScrollView ();
		}

		if(isUnitListLeft){
			currentMenuName = "toolbox";
			isUnitListLeft = false;
		}
		if (!isToolboxMenu){
			
			isToolboxMenu = true;
			ToolboxMenu.MoveIn();
		}
		else {
			isToolboxMenu = false;
			ToolboxMenu.MoveOut();
			
		}
		
	}
	
	public void OnButtonArrow ()
	{
		// Returns to pointer mode: strokes are cleared and drawing is disabled so clicks reach the
		// page again.
		drawing.AllClear();
		drawing.enabled = false;
	}

	public void OnButtonToolboxClose()
	{
		ToolboxMenu.MoveOut();
		isToolboxMenu = false;
		drawing.AllClear();
		drawing.enabled = false;

	}
	public void OnButtonToolboxPencil()
	{
		// Pencil is an opaque blue line, 3 wide. isPencilLine is remembered so later colour
		// choices keep the mode's alpha.
		isToolboxText = false;
		isPencilLine = false;

		drawing.isPencilLine = false;
		drawing.lineSize = 3;
		drawing.lineColor = new Vector4(0, 0, 1, 1);

		drawing.enabled = true;
	}

	public void OnButtonToolboxPencilLine()
	{
		// Line mode draws 12 wide at alpha 0.05, a translucent stroke.
		isToolboxText = false;
		isPencilLine = true;

		drawing.isPencilLine = true;
		drawing.lineColor = new Vector4(0, 0, 1, 0.05f);
		drawing.lineSize = 12;
		drawing.enabled = true;
	}
	
	public void OnButtonToolboxText()
	{
		isPencilLine = false;

		// Spawns a text object at Input.mousePosition.
		inputText = Instantiate(Resources.Load("MainPrefabs/NGUI_Text"), 
		                        Input.mousePosition, 
		                        Quaternion.identity)as GameObject;
	}
	public void OnButtonToolboxColorClose(GameObject go)
	{
		// The colour comes from the clicked object's tag. Alpha is 0.05 in line mode and 1 for the
		// pencil. An unknown tag keeps the old colour but still enables drawing and resets the
		// width.
		drawing.enabled = true;
		switch(go.tag)
		{
		case "RED":
			if(isPencilLine){
				drawing.lineColor = new Vector4(1, 0, 0, 0.05f);
			}else{
				drawing.lineColor = new Vector4(1, 0, 0, 1);
			}
			break;
		case "ORANGE":
			if(isPencilLine){
				drawing.lineColor = new Vector4(1, 0.50f, 0, 0.05f);
			}else{
				drawing.lineColor = new Vector4(1, 0.50f, 0, 1); 
			}
			break;
		case "YELLOW":
			if(isPencilLine){
				drawing.lineColor = new Vector4(1, 0.92f, 0.016f, 0.05f);
			}else{
				drawing.lineColor = new Vector4(1, 0.92f, 0.016f, 1);
			}
			break;
		case "GREEN":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0, 1, 0, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0, 1, 0, 1);
			}
			break;
		case "SKY":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0.50f, 1, 1, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0.50f, 1, 1, 1);
			}
			break;
		case "BLUE":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0, 0, 1, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0, 0, 1, 1);
			}
			break;
		case "PURPLE":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0.50f, 0, 0.50f, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0.50f, 0, 0.50f, 1);
			}
			break;
		case "WHITE":
			if(isPencilLine){
				drawing.lineColor = new Vector4(1, 1, 1, 0.05f);
			}else{
				drawing.lineColor = new Vector4(1, 1, 1, 1);
			}
			break;
		case "GRAY":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0.50f, 0.50f, 0.50f, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0.50f, 0.50f, 0.50f, 1);
			}
			break;
		case "BLACK":
			if(isPencilLine){
				drawing.lineColor = new Vector4(0, 0, 0, 0.05f);
			}else{
				drawing.lineColor = new Vector4(0, 0, 0, 1);
			}
			break;
		default:
			break;
		}
		
		// Width is reset to match the mode: 12 for line and 3 for pencil.
		if(isPencilLine){
			drawing.lineSize = 12;
		}else{
			drawing.lineSize = 3;
		}
	}
	public void OnButtonErase()
	{
		// Erase removes every stroke, while Reset removes only the previous line through
		// PreLineClear.
		drawing.AllClear();
	}
	public void OnButtonReset()
	{
		drawing.PreLineClear();
	}
	//************************
	//Scroll View
	//************************
	public void OnButtonScrollView()
	{
		if(isToolboxMenu){
			OnButtonToolbox();
		}
		UnitListAllClear();
		// The thumbnail menu only opens on pages above 2. On pages 0 to 2 the button does nothing
		// beyond closing the other menus.
		if (nCurPage > 2)
		{
			if(!isScroll)
			{
				isScroll = true;
				
				StartCoroutine(DisplayMenu(true, true));
				// While the menu is up, the arrows and the page's buttons are hidden. Closing
				// restores both.
				HidePageButtons();

				PageButtons.SetActive(false);
			}else{
				
				isScroll = false;
				StartCoroutine(DisplayMenu(false	, false));
				ShowPageButtons();
				PageButtons.SetActive(true);
			}
		}

	}
	//************************
	//Scroll View Unit change button ( WORK)
	//************************
	private void ScrollButtonSetting(){
		if(isWorkbook){
			scroll_open_button.enabled = false;
		}else{
			// Sets startPage = 3 + 5 × (unit − 1) and labels each arrow with the neighbouring
			// unit. Units outside 1 to 8 match no case, so startPage and the labels stay as they
			// were.
			switch(nCurUnit)
			{
			case 1:
				startPage = 3;
				ScrollUnitLeft.SetActive(false);
				ScrollUnitRight.SetActive(true);
				ScrollUnitRightLabel.text = "Unit 2";
				break;
			case 2:
				startPage = 8;
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				ScrollUnitLeftLabel.text = "Unit 1";
				ScrollUnitRightLabel.text = "Unit 3";
				break;
			case 3:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				startPage = 13;
				ScrollUnitLeftLabel.text = "Unit 2";
				ScrollUnitRightLabel.text = "Unit 4";
				break;
			case 4:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				startPage = 18;
				ScrollUnitLeftLabel.text = "Unit 3";
				ScrollUnitRightLabel.text = "Unit 5";
				break;
			case 5:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				startPage = 23;
				ScrollUnitLeftLabel.text = "Unit 4";
				ScrollUnitRightLabel.text = "Unit 6";
				break;
			case 6:
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				startPage = 28;
				ScrollUnitLeftLabel.text = "Unit 5";
				ScrollUnitRightLabel.text = "Unit 7";
				break;
			case 7:
				startPage = 33;
				ScrollUnitLeftLabel.text = "Unit 6";
				ScrollUnitRightLabel.text = "Unit 8";
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(true);
				break;
			case 8:
				startPage = 38;
				ScrollUnitLeftLabel.text = "Unit 7";
				ScrollUnitLeft.SetActive(true);
				ScrollUnitRight.SetActive(false);
				break;
			}	
		}
	}
	public void OnButtonScrollLeft(){
		// Steps one unit without bounds. ScrollButtonSetting hides the left arrow in unit 1 and
		// the right one in unit 8, so the buttons are not on screen at the ends.
		nCurUnit--;
		ScrollButtonSetting();
		AddScrollItem();
	}

	public void OnButtonScrollRight(){
		nCurUnit++;
		ScrollButtonSetting();
		AddScrollItem();
	}
	//ClearScrollItem
	private void ClearScrollItem()
	{
		Debug.Log ("ClearScrollItem()");
		
		//Destroy ScrollItems
		foreach(UIDragScrollView ScrollItem in ScrollViewGrid.GetComponentsInChildren<UIDragScrollView>())
		{
			NGUITools.Destroy(ScrollItem.gameObject);
		}
		ScrollViewGrid.GetComponent<UIGrid>().Reposition();
	}
	//AddScrollItem
	private void AddScrollItem()
	{
		ClearScrollItem();

		GameObject tempGO = null;
		string tempStrName;
		int pageNum;
		
		// Builds five thumbnails from startPage; for example, startPage 13 gives objects named
		// "13" to "17" with sprites p13 to p17. The page-number name is what OnClickScrollviewItem
		// parses and what ScrollViewUp and ScrollViewDown look up.
		for(int i = startPage; i < startPage + 5; i++)
		{
			pageNum = i;
			tempGO = Instantiate(Resources.Load("MainPrefabs/prefabScrollItemForEbook"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			tempGO.name = pageNum.ToString();
			tempGO.transform.parent = ScrollViewGrid;
			tempGO.transform.localScale = new Vector3(1, 1, 1);
			// Click messages from each thumbnail come back to this object.
			tempGO.GetComponent<UIButtonMessage>().target = this.gameObject;
			tempGO.SetActive(true);
			
			tempStrName = "p" + pageNum;
			
			Transform[] tempTransforms = tempGO.GetComponentsInChildren<Transform>();
			foreach(Transform child in tempTransforms)
			{
				if(child.name == "image")
				{
					child.GetComponent<UISprite>().spriteName = tempStrName;
				}
				if(child.name == "imageBG")
				{
					child.GetComponent<UISprite>().spriteName = "aaa";
				}
			}
		}
		ScrollViewGrid.GetComponent<UIGrid>().Reposition();
	}
	
	private void OnClickScrollviewItem(GameObject pGO)
	{
		int pageNum;
		pageNum = nCurPage;
		
		Debug.Log ("Ebook OnClickScrollviewItem - tag: " + pGO.name);
		// The clicked thumbnail's name is its page number. A different page starts a turn and
		// closes the menu, while the current page just toggles the menu closed.
		nCurPage = int.Parse(pGO.name);
		if(nCurPage != pageNum)
		{//scrollview
			checkUnit();
			StartCoroutine(PagePlay(nCurPage));		

			isScroll = false;
			StartCoroutine(DisplayMenu(false	, false));
		}else{
			OnButtonScrollView();
		}
	}
	//**********************************
	//Display Menu (Scroll View shown)
	//**********************************
	private IEnumerator DisplayMenu(bool bShow, bool audioPlay)
	{
		// If a menu animation is still marked as moving, this waits one fixed update and then
		// continues regardless. isMoving is cleared only when iTween reports completion.
		if(isMoving)
		{
			yield return new WaitForFixedUpdate();
		}
		isMoving = true;
		
		if(bShow)
		{
			StartCoroutine(ScrollViewUp());
			objBlind.SetActive(true);
			
			// Opening pauses the page audio. Closing resumes it only when audioPlay is true.
			GetComponent<AudioSource>().Pause();
		}
		else
		{
			StartCoroutine(ScrollViewDown());
			objBlind.SetActive(false);
			
			if(audioPlay)
			{
				GetComponent<AudioSource>().Play();
			}
		}
	}
	
public void ShowBlind(){
	objBlind.SetActive(true);
}
public void HideBlind(){
	objBlind.SetActive(false);
}
	//**********************************
	//Display Menu Down (menu out )
	//**********************************
	private IEnumerator ScrollViewDown()
	{
		// The menu starts moving out first. After a short wait the previously highlighted
		// thumbnail, if it still exists, gets its normal background back.
		ScrollMenu.MoveOut();
		yield return new WaitForSeconds(0.01f);
		
		//-------------------------------------
		//not current page thumbnail bg
		Transform[] tempTransforms;

		//-------------------------------------
		if(nPrevScrollPage > 2)
		{
			string objString = string.Empty + nPrevScrollPage;
			GameObject obj = GameObject.Find(objString);
			if(obj != null)
			{
				tempTransforms = obj.GetComponentsInChildren<Transform>();
				foreach (Transform child in tempTransforms)
				{
					if(child.name == "imageBG")
					{
				        
						child.GetComponent<UISprite>().spriteName = "aaa";
					}
				}
			}
		}
	}
	
	//**********************************
	//Display Menu Up (menu in )
	//**********************************
	private IEnumerator ScrollViewUp()
	{
		int nPageCheck = 0;
		//-------------------------------------
		//current page thumbnail bg
		if(nCurPage > 1){
			nPageCheck = nCurPage;
				nPrevScrollPage = nPageCheck;
				string objString = string.Empty + nPageCheck.ToString();
				
				GameObject obj;
				obj = GameObject.Find(objString);
				
				if(obj != null)
				{
					Transform[] tempTransforms = obj.GetComponentsInChildren<Transform>();
					foreach (Transform child in tempTransforms)
					{
						if(child.name == "imageBG")
						{
							child.GetComponent<UISprite>().spriteName = "thumnail_current_bg";
						}
					}
				}
		}
		ScrollMenu.MoveIn();
		yield return new WaitForSeconds(0.01f);
		
	}
	
	public void iTween_OnComplete(System.Object param)
	{
		Debug.Log ("iTween_OnComplete");
		// iTween callback that ends the move started in DisplayMenu and lets the next one run
		// without waiting.
		isMoving = false;
	}
		
	public void GotoPage(int page)
	{
			// nCurPage is set first so checkUnit and the thumbnails reflect the target. The slide
			// direction is unaffected, because PagePlay compares against nPrevPage.
			nCurPage = page;
			checkUnit();
			ScrollButtonSetting();
			AddScrollItem();
			StartCoroutine(PagePlay(page));
	}
	
	private IEnumerator PagePlay(int nPage)
	{
		// Stops page audio, then plays the page-turn sound as a one-shot so it is not cut by the
		// next clip change.
		GetComponent<AudioSource>().Stop();

		GetComponent<AudioSource>().PlayOneShot(sndOpenBook);
		// Going forward (nPrevPage < nPage) slides pages to the left. Going back, or reloading the
		// same page, uses −1.
		if(nPrevPage < nPage){
			nOffset = 1;
		}else{
			nOffset = -1;
		}
	
		nCurPage = nPage;
		
		ChangeModel_Phase1();
			
		nPrevPage = nPage;
		yield return new WaitForFixedUpdate();
		// Book pages get their arrows and button group back through ShowButton. Workbook pages
		// have the previous arrow hidden here, and OnCompleteShow re-shows it after the slide.
		if(!isWorkbook){
			StartCoroutine(ShowButton());
		}else{
			preButtonSprite.SetActive(false);
		}
	}

	private IEnumerator ShowButton(){
		// Waits 0.2 s, the same length as the slide, before showing the buttons.
		yield return new WaitForSeconds(0.2f);
		ShowPageButtons();
		PageButtons.SetActive(true);
	}
	
	private void ReplayAudio()
	{
		// Restarts the current clip from 0.
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().time = 0;
		GetComponent<AudioSource>().Play();
	}
	
	private void ChangeModel_Phase1()
	{
		//fade out prev model
		DestroyObject(prevModel);
		prevModel = model;
		prePageButtons = PageButtons;
		
		Vector3 prevVec = prevModel.transform.position;
		// Moves the outgoing page opposite to where the new one enters. Going forward, a page at x
		// = 0 moves to x = −16 over 0.2 s.
		if (nOffset < 0)
			prevVec.x += OFFSET_X;
		 else
			prevVec.x -= OFFSET_X;
		
		Hashtable hash = new Hashtable ();
		hash.Add ("x", prevVec.x);
		hash.Add ("y", prevVec.y);
		hash.Add ("z", prevVec.z);
		hash.Add ("time", 0.2f);
		hash.Add ("oncompletetarget", this.gameObject);
		hash.Add ("oncomplete", "OnCompleteDisappear");
		hash.Add ("easetype", "linear");
		iTween.MoveTo (prevModel, hash);	
		
		//fade in new model
		CreateModelAndText(true);
	}
	
	private void OnCompleteDisappear()
	{
		// Runs when the outgoing slide ends. In book mode it also removes the old page's button
		// group. Workbook pages never set PageButtons, so that step is skipped for them.
		DestroyObject(prevModel);
		//Destroy texts which have all children
		Destroy(prevText);
		if(!isWorkbook){
			Destroy(prePageButtons);
		}
	}
	
	private void OnCompleteRotate()
	{
		modelRoot.transform.localRotation = new Quaternion(0, 0, 0, 0);
		modelRoot.transform.rotation = new Quaternion(0, 0, 0, 0);
	}
	
	private void CreateModelAndText(bool bFadeIn)
	{
		//create model ---> ~/page_x
		Debug.Log("CreateModelAndText ===> " + nCurPage);
		
		// Restoring localPosition after parenting keeps the prefab's authored offset relative to
		// modelRoot. The 120 × 120 scale applies to every page.
		if(isWorkbook){
			sModelPath = "ebook/Workbook/workbook_" + nCurPage ;
			model = Instantiate(Resources.Load(sModelPath)) as GameObject;
			Vector3 originalPos = model.transform.localPosition;
			model.transform.parent = modelRoot.transform;
			model.transform.position = new Vector3(0, 0, 0);
			model.transform.localPosition = originalPos;
			model.transform.localRotation = new Quaternion(0, 0, 0, 0);
			model.transform.localScale = new Vector3(120, 120, 1);
			
			//Fade in effect
			if(bFadeIn)
			{
				Vector3 curPos = model.transform.position;
				
				// MoveFrom starts the new page 16 units right when going forward, or left when
				// going back, and slides it to its place. OnCompleteShow runs at the end.
				if (nOffset < 0)
					curPos.x -= OFFSET_X;
				else
					curPos.x += OFFSET_X;
				
				Hashtable hash = new Hashtable ();
				hash.Add ("x", curPos.x);
				hash.Add ("y", curPos.y);
				hash.Add ("z", curPos.z);
				hash.Add ("time", 0.2f);
				hash.Add ("oncompletetarget", this.gameObject);
				hash.Add ("oncomplete", "OnCompleteShow");
				hash.Add ("easetype", "linear");
				iTween.MoveFrom (model, hash);
			}

		}else{
			sModelPath = "ebook/Pages/page_" + nCurPage ;
			model = Instantiate(Resources.Load(sModelPath)) as GameObject;
			Vector3 originalPos = model.transform.localPosition;
			model.transform.parent = modelRoot.transform;
			model.transform.position = new Vector3(0, 0, 0);
			model.transform.localPosition = originalPos;
			model.transform.localRotation = new Quaternion(0, 0, 0, 0);
			model.transform.localScale = new Vector3(120, 120, 1);
			
			//Fade in effect
			if(bFadeIn)
			{
				Vector3 curPos = model.transform.position;
				
				if (nOffset < 0)
					curPos.x -= OFFSET_X;
				else
					curPos.x += OFFSET_X;
				
				Hashtable hash = new Hashtable ();
				hash.Add ("x", curPos.x);
				hash.Add ("y", curPos.y);
				hash.Add ("z", curPos.z);
				hash.Add ("time", 0.2f);
				hash.Add ("oncompletetarget", this.gameObject);
				hash.Add ("oncomplete", "OnCompleteShow");
				hash.Add ("easetype", "linear");
				iTween.MoveFrom (model, hash);
			}
			
			// Each book page prefab must contain an object named PageButtons plus its number, such
			// as PageButtons12, and a UICamera that is cached for touch toggling.
			PageButtons = GameObject.Find("PageButtons" + nCurPage);
			pageUICamera[nCurPage] = model.GetComponentInChildren<UICamera>();
			// While isMenu is set, the page's buttons are shifted 90 units right.
			if(isMenu){
				PageButtons.transform.localPosition += new Vector3(90, 0, 0);
			}else{
				PageButtons.transform.localPosition += new Vector3(0, 0, 0);		
			}
		}
	}
	
	private void OnCompleteShow()
	{
		// Re-enables the arrows once the slide-in ends, except at the ends: pages 0 and 42 for the
		// book, and pages 1 and 24 for the workbook.
		if(!isWorkbook){
			if(nCurPage != thumbnail_count){
				nextButtonSprite.SetActive(true);
			}
			
			if(nCurPage != 0){
				preButtonSprite.SetActive(true);
			}
		}else{
			if(nCurPage != workbook_count){
				nextButtonSprite.SetActive(true);
			}
			if(nCurPage != 1){
				preButtonSprite.SetActive(true);
			}
		}
	}
	
	private void CheckAudioPos()
	{
	}
}
