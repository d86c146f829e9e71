/*
 * Runs one interactive page with three kinds of task: tapping objects to letter them "a" to "e" in
 * order, two matching sets where tapping a source dot and then a target dot draws a LineRenderer
 * between them, and buttons that show or hide answers. Five PlayerPrefs flags record which letters
 * are used. A PlayerPrefs key "num" records the source dot tapped last, and the key
 * "AudioIsPlaying" gates the audio buttons. Start must run before the other handlers, since it
 * finds the game manager and resets the letter flags and the audio key. OnButtonAnswer6 either
 * overlays the correct lines and locks every dot, or resets all drawing state so the matching can
 * be tried again.
 */
using UnityEngine;

public class page_17_script : MonoBehaviour {
	/// <summary>
	/// Found in Start from the scene object named "EBookGameManager"; the audio buttons read its
	/// cd_path and call into it, so they depend on Start having run first.
	/// </summary>
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	public AudioClip wrong;
	public AudioClip correct;
	/// <summary>
	/// Start, OnButtonAnswer1_re and the hide branch of OnButtonAnswer1 all empty these five
	/// labels.
	/// </summary>
	public UILabel answerLabel1;
	public UILabel answerLabel2;
	public UILabel answerLabel3;
	public UILabel answerLabel4;
	public UILabel answerLabel5;
	public GameObject Answer01;
	/// <summary>
	/// Each isAnswer flag mirrors whether its answer is on screen, so the matching OnButtonAnswer
	/// call can toggle it; isAnswer06 tracks the answer lines rather than an object.
	/// </summary>
	bool isAnswer01 = false;
	public GameObject Answer02;
	bool isAnswer02 = false;
	public GameObject Answer03;
	bool isAnswer03 = false;
	public GameObject Answer05;
	bool isAnswer05 = false;
	bool isAnswer06 = false;
	private AudioPlayer audioPlayerScript;
	/// <summary>
	/// line1..line3 are the single lines from button1..button3; line4..line6 are up to three lines
	/// from button11, and line7..line9 up to three from button21.
	/// </summary>
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer line3;
	public LineRenderer line4;
	public LineRenderer line5;
	public LineRenderer line6;
	public LineRenderer line7;
	public LineRenderer line8;
	public LineRenderer line9;
	/// <summary>
	/// Drawn between real dots only by OnButtonAnswer6, at z -15; its hide branch collapses them to
	/// a point at z -10.
	/// </summary>
	public LineRenderer Answerline1;
	public LineRenderer Answerline2;
	public LineRenderer Answerline3;
	public LineRenderer Answerline4;
	public LineRenderer Answerline5;
	public LineRenderer Answerline6;
	/// <summary>
	/// button1..button3 are the sources and button1_1, button2_1 the targets of the first matching
	/// set; button11 and button21 are the sources and button1_11, button2_11, button3_11 the
	/// targets of the second.
	/// </summary>
	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button11;
	public UIButton button21;
	public UIButton button1_11;
	public UIButton button2_11;
	public UIButton button3_11;
	/// <summary>
	/// Set when a first-set source is tapped and cleared by the next first-set target tap; targets
	/// ignore taps while it is false.
	/// </summary>
	bool isCanTouch = false;
	/// <summary>
	/// The same gate for the second set, shared by button11 and button21.
	/// </summary>
	bool isCanTouch2 = false;
	/// <summary>
	/// isButton1..isButton3 record that a source has been joined to a target, so later source taps
	/// leave its sprite alone.
	/// </summary>
	bool isButton1 = false;
	bool isButton2 = false;
	bool isButton3 = false;
	bool isButton4 = false;
	bool isButton5 = false;
	bool isButton6 = false;
	/// <summary>
	/// Counts completed lines from button11 and picks which of line4..line6 comes next. It never
	/// passes 2, so every connection after the second redraws line6. line02Count does the same for
	/// button21 with line7..line9.
	/// </summary>
	int line01Count = 0;
	int line02Count = 0;
	/// <summary>
	/// File names appended to Application.dataPath and the manager's cd_path by
	/// cd_audioplay1..cd_audioplay5.
	/// </summary>
	public string cdString1;
	public string cdString2;
	public string cdString3;
	public string cdString4;
	public string cdString5;
	
	void Start(){
        GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		// PlayerPrefs values persist between runs, so the flags are cleared here to make the first
		// OnButtonNumber tap on this page write "a".
		PlayerPrefs.SetInt("review01_01",0);
		PlayerPrefs.SetInt("review01_02",0);
		PlayerPrefs.SetInt("review01_03",0);
		PlayerPrefs.SetInt("review01_04",0);
		PlayerPrefs.SetInt("review01_05",0);
		// The answer objects start hidden to match the isAnswer flags, which start false, so the
		// first toggle shows them.
		Answer01.SetActive(false);
		Answer02.SetActive(false);
		Answer03.SetActive(false);
		Answer05.SetActive(false);
		// The audio buttons do nothing while this key reads "Y", so it is set to "N" on entry to
		// let them work.
		PlayerPrefs.SetString("AudioIsPlaying","N");
		answerLabel1.text = string.Empty;
		answerLabel2.text = string.Empty;
		answerLabel3.text = string.Empty;
		answerLabel4.text = string.Empty;
		answerLabel5.text = string.Empty;
	}
	public void cd_audioplay1(){
		// Plays only while the key reads "N". The key is set to "Y" before the player is shown, so
		// taps on any of the five audio buttons are ignored until something sets it back to "N".
		string state = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(state == "N") {               
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			// Plain concatenation with no separator added, so cd_path and cdString1 must supply
			// any slashes themselves.
			string cd_filePath = Application.dataPath + ebookGameManager.cd_path + cdString1;
			ebookGameManager.OnShowAudioPlayer(cd_filePath);
			ebookGameManager.OnEnableTouch();
			// GameObject.Find returns only active objects, so an active object named "TouchX" must
			// exist each time this runs, or SetActive is called on null.
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	/// <summary>
	/// Same as cd_audioplay1, but plays cdString2.
	/// </summary>
	public void cd_audioplay2(){
		string state = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(state == "N") {               
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string cd_filePath = Application.dataPath + ebookGameManager.cd_path + cdString2;
			ebookGameManager.OnShowAudioPlayer(cd_filePath);
			ebookGameManager.OnEnableTouch();
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	/// <summary>
	/// Same as cd_audioplay1, but plays cdString3.
	/// </summary>
	public void cd_audioplay3(){
		string state = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(state == "N") {               
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string cd_filePath = Application.dataPath + ebookGameManager.cd_path + cdString3;
			ebookGameManager.OnShowAudioPlayer(cd_filePath);
			ebookGameManager.OnEnableTouch();
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	/// <summary>
	/// Same as cd_audioplay1, but plays cdString4.
	/// </summary>
	public void cd_audioplay4(){
		string state = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(state == "N") {               
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string cd_filePath = Application.dataPath + ebookGameManager.cd_path + cdString4;
			ebookGameManager.OnShowAudioPlayer(cd_filePath);
			ebookGameManager.OnEnableTouch();
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	/// <summary>
	/// Same as cd_audioplay1, but plays cdString5.
	/// </summary>
	public void cd_audioplay5(){
		string state = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(state == "N") {               
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string cd_filePath = Application.dataPath + ebookGameManager.cd_path + cdString5;
			ebookGameManager.OnShowAudioPlayer(cd_filePath);
			ebookGameManager.OnEnableTouch();
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	/// <summary>
	/// Writes the lowest unused letter into the first UILabel on the tapped object or its children,
	/// then marks that letter used. Example: with the flags at 1,1,0,0,0, a tap writes "c" and sets
	/// review01_03 to 1. Once all five are used, taps change nothing. An object that already has a
	/// letter is relabelled with the next free one.
	/// </summary>
	public void OnButtonNumber(GameObject number){
		int num1 = PlayerPrefs.GetInt("review01_01");
		int num2 = PlayerPrefs.GetInt("review01_02");
		int num3 = PlayerPrefs.GetInt("review01_03");
		int num4 = PlayerPrefs.GetInt("review01_04");
		int num5 = PlayerPrefs.GetInt("review01_05");
		if (num1==0) {
			UILabel numLabel = number.GetComponentInChildren<UILabel>();
			numLabel.text = "a";
			PlayerPrefs.SetInt("review01_01",1);
		}
		else if (num2==0) {
			UILabel numLabel = number.GetComponentInChildren<UILabel>();
			numLabel.text = "b";
			PlayerPrefs.SetInt("review01_02",1);		
		}
		else if (num3==0) {
			UILabel numLabel = number.GetComponentInChildren<UILabel>();
			numLabel.text = "c";
			PlayerPrefs.SetInt("review01_03",1);			
		}
		else if (num4==0) {
			UILabel numLabel = number.GetComponentInChildren<UILabel>();
			numLabel.text = "d";
			PlayerPrefs.SetInt("review01_04",1);			
		}
		else if (num5==0) {
			UILabel numLabel = number.GetComponentInChildren<UILabel>();
			numLabel.text = "e";
			PlayerPrefs.SetInt("review01_05",1);			
		}
	}
	/// <summary>
	/// Resets the letters and hides Answer01 without checking its state, so unlike OnButtonAnswer1
	/// it never shows the answer.
	/// </summary>
	public void OnButtonAnswer1_re(){
			PlayerPrefs.SetInt("review01_01",0);
			PlayerPrefs.SetInt("review01_02",0);
			PlayerPrefs.SetInt("review01_03",0);
			PlayerPrefs.SetInt("review01_04",0);
			PlayerPrefs.SetInt("review01_05",0);
			answerLabel1.text = string.Empty;
			answerLabel2.text = string.Empty;
			answerLabel3.text = string.Empty;
			answerLabel4.text = string.Empty;
			answerLabel5.text = string.Empty;
			isAnswer01 = false;
			Answer01.SetActive(false);
	}
	/// <summary>
	/// Always clears the five letter flags first, so the next OnButtonNumber tap writes "a" again.
	/// The labels are emptied only in the hide branch, so showing the answer keeps the letters
	/// already on screen.
	/// </summary>
	public void OnButtonAnswer1(){
		PlayerPrefs.SetInt("review01_01",0);
		PlayerPrefs.SetInt("review01_02",0);
		PlayerPrefs.SetInt("review01_03",0);
		PlayerPrefs.SetInt("review01_04",0);
		PlayerPrefs.SetInt("review01_05",0);
		if(!isAnswer01) {
			isAnswer01 = true;
			Answer01.SetActive(true);
		} else {
			isAnswer01 = false;
			Answer01.SetActive(false);
			answerLabel1.text = string.Empty;
			answerLabel2.text = string.Empty;
			answerLabel3.text = string.Empty;
			answerLabel4.text = string.Empty;
			answerLabel5.text = string.Empty;
		}
	}
	/// <summary>
	/// Toggles Answer02 and touches no other state; OnButtonAnswer3 and OnButtonAnswer5 follow the
	/// same pattern.
	/// </summary>
	public void OnButtonAnswer2(){
		if(!isAnswer02) {
			isAnswer02 = true;
			Answer02.SetActive(true);
		} else {
			isAnswer02 = false;
			Answer02.SetActive(false);
		}
	}
	public void OnButtonAnswer3(){
		if(!isAnswer03) {
			isAnswer03 = true;
			Answer03.SetActive(true);
		} else {
			isAnswer03 = false;
			Answer03.SetActive(false);
		}
	}
	public void OnButtonAnswer5(){
		if(!isAnswer05) {
			isAnswer05 = true;
			Answer05.SetActive(true);
		} else {
			isAnswer05 = false;
			Answer05.SetActive(false);
		}
	}
	/// <summary>
	/// Toggles the answer for both matching sets. The show branch draws the six answer lines and
	/// locks the dots; the hide branch clears everything the user drew.
	/// </summary>
	public void OnButtonAnswer6(){
		if(!isAnswer06) {
			isAnswer06 = true;
			// The answer pairs button1 and button3 with button1_1, button2 with button2_1,
			// button11 with button2_11, and button21 with both button3_11 and button1_11. The z of
			// -15 differs from the -1 and 0 used for the user's lines.
			Answerline1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-15));
			Answerline1.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-15));
			Answerline2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-15));
			Answerline2.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-15));
			Answerline3.SetPosition(0,new Vector3(button3.transform.position.x,button3.transform.position.y,-15));
			Answerline3.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-15));
			Answerline4.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-15));
			Answerline4.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-15));
			Answerline5.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-15));
			Answerline5.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-15));
			Answerline6.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-15));
			Answerline6.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-15));
			// All ten dots turn red, and all ten UIButton components are disabled while the answer
			// is shown.
			button1.normalSprite = "dot_red";
			button1.hoverSprite = "dot_red";
			button1.pressedSprite = "dot_red";
			button1_1.normalSprite = "dot_red";
			button1_1.hoverSprite = "dot_red";
			button1_1.pressedSprite = "dot_red";
			button2.normalSprite = "dot_red";
			button2.hoverSprite = "dot_red";
			button2.pressedSprite = "dot_red";
			button2_1.normalSprite = "dot_red";
			button2_1.hoverSprite = "dot_red";
			button2_1.pressedSprite = "dot_red";
			button3.normalSprite = "dot_red";
			button3.hoverSprite = "dot_red";
			button3.pressedSprite = "dot_red";
			button11.normalSprite = "dot_red";
			button11.hoverSprite = "dot_red";
			button11.pressedSprite = "dot_red";
			button1_11.normalSprite = "dot_red";
			button1_11.hoverSprite = "dot_red";
			button1_11.pressedSprite = "dot_red";
			button21.normalSprite = "dot_red";
			button21.hoverSprite = "dot_red";
			button21.pressedSprite = "dot_red";
			button2_11.normalSprite = "dot_red";
			button2_11.hoverSprite = "dot_red";
			button2_11.pressedSprite = "dot_red";
			button3_11.normalSprite = "dot_red";
			button3_11.hoverSprite = "dot_red";
			button3_11.pressedSprite = "dot_red";
			button11.enabled = false;
			button21.enabled = false;
			button1_11.enabled = false;
			button2_11.enabled = false;
			button3_11.enabled = false;
			button1.enabled = false;
			button2.enabled = false;
			button3.enabled = false;
			button1_1.enabled = false;
			button2_1.enabled = false;
		} else {
			// Clears both selection gates, both line counters and every connection flag, turns
			// each dot back to "dot" and re-enables every button, so both matching sets start
			// over.
			isAnswer06 = false;
			isCanTouch = false;
			isCanTouch2 = false;
			line01Count = 0;
			line02Count = 0;
			isButton1 = false;
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
			button1_1.normalSprite = "dot";
			button1_1.hoverSprite = "dot";
			button1_1.pressedSprite = "dot";
			isButton2 = false;
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
			button2_1.normalSprite = "dot";
			button2_1.hoverSprite = "dot";
			button2_1.pressedSprite = "dot";	
			isButton3 = false;
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
			isButton4 = false;
			button11.normalSprite = "dot";
			button11.hoverSprite = "dot";
			button11.pressedSprite = "dot";
			button1_11.normalSprite = "dot";
			button1_11.hoverSprite = "dot";
			button1_11.pressedSprite = "dot";
			isButton5 = false;
			button21.normalSprite = "dot";
			button21.hoverSprite = "dot";
			button21.pressedSprite = "dot";
			button2_11.normalSprite = "dot";
			button2_11.hoverSprite = "dot";
			button2_11.pressedSprite = "dot";
			isButton6 = false;
			button3_11.normalSprite = "dot";
			button3_11.hoverSprite = "dot";
			button3_11.pressedSprite = "dot";
			button1.enabled = true;
			button2.enabled = true;
			button3.enabled = true;
			button1_1.enabled = true;
			button2_1.enabled = true;
			button11.enabled = true;
			button21.enabled = true;
			button1_11.enabled = true;
			button2_11.enabled = true;
			button3_11.enabled = true;
			// Each line gets two equal positions, which gives it zero length. line1, line4 and
			// line7 sit at button1, line2, line5 and line8 at button2, and line3, line6 and line9
			// at button3. OnButton11 and OnButton21 move line4..line9 onto their own dot when a
			// line is started.
			line1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line1.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line2.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line3.SetPosition(0,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			line3.SetPosition(1,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			line4.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line4.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line5.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line5.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line6.SetPosition(0,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			line6.SetPosition(1,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			line7.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line7.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
			line8.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line8.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
			line9.SetPosition(0,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			line9.SetPosition(1,new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
			// The answer lines collapse onto button11 or button21 in the same way and stay
			// collapsed until the next show redraws them.
			Answerline1.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-10));
			Answerline1.SetPosition(1,new Vector3(button11.transform.position.x,button11.transform.position.y,-10));
			Answerline2.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline2.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline3.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline3.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline4.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-10));
			Answerline4.SetPosition(1,new Vector3(button11.transform.position.x,button11.transform.position.y,-10));
			Answerline5.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline5.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline6.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
			Answerline6.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y,-10));
		}
	}
	/// <summary>
	/// Selects button1 as the source. Setting "num" to 1 tells the target handlers which line to
	/// finish, and line1 becomes a 0.02-unit vertical stub on the dot until a target supplies its
	/// end.
	/// </summary>
	public void OnButton1(){
		isCanTouch = true;
		PlayerPrefs.SetInt("num",1);
		line1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-1));
		line1.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y+0.02f,-1));
		Debug.Log("OnButton1 ");
	// Only unjoined sources change sprite: the chosen one turns blue and the other two go back to
	// "dot", while joined ones keep their colour.
	if (!isButton1) {
		button1.normalSprite = "dot_blue";
		button1.hoverSprite = "dot_blue";
		button1.pressedSprite = "dot_blue";
		}
		if(!isButton2){
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
		if(!isButton3){
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
		
	}
	/// <summary>
	/// Same as OnButton1 for button2 and line2, with "num" set to 2; this line is drawn at z 0
	/// rather than -1.
	/// </summary>
	public void OnButton2(){
		isCanTouch = true;
		PlayerPrefs.SetInt("num",2);
		line2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-0));
		line2.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y+0.02f,-0));
		if(!isButton1){
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		if (!isButton2) {
		button2.normalSprite = "dot_blue";
		button2.hoverSprite = "dot_blue";
		button2.pressedSprite = "dot_blue";
		}
		if(!isButton3){
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
	}
	/// <summary>
	/// Same as OnButton2 for button3 and line3, with "num" set to 3.
	/// </summary>
	public void OnButton3(){
		isCanTouch = true;
		PlayerPrefs.SetInt("num",3);
		line3.SetPosition(0,new Vector3(button3.transform.position.x,button3.transform.position.y,-0));
		line3.SetPosition(1,new Vector3(button3.transform.position.x,button3.transform.position.y+0.02f,-0));
		if(!isButton1){
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		if(!isButton2){
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
		if(!isButton3){
			button3.normalSprite = "dot_blue";
			button3.hoverSprite = "dot_blue";
			button3.pressedSprite = "dot_blue";
		}
	}
	/// <summary>
	/// Ends the pending first-set line at button1_1. The line chosen by "num" gets this dot as its
	/// end, and its source is marked joined and disabled so it cannot be started again. This target
	/// stays usable for further lines.
	/// </summary>
	public void OnButton1_1(){
		if(!isCanTouch){
			return;
		}
		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue";
		// The gate is cleared before the switch, so one target tap completes at most one line;
		// another line needs a new source tap.
		isCanTouch = false;
		int num = PlayerPrefs.GetInt("num");
		// "num" keeps the last source tapped in either set. If button11 or button21 was tapped
		// after a first-set source, "num" is 4 or 5, no case matches, and this tap only turns the
		// dot blue and clears the gate.
		switch(num){
		case 1:
			line1.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-0));
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-0));
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-0));
			isButton3 = true;
			button3.enabled = false;
			break;
		}

	}
	/// <summary>
	/// Same as OnButton1_1, with button2_1 as the end point.
	/// </summary>
	public void OnButton2_1(){
		if(!isCanTouch){
			return;
		}
		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";
		isCanTouch = false;
		int num = PlayerPrefs.GetInt("num");
		switch(num){
		case 1:
			line1.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-0));
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-0));
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-0));
			isButton3 = true;
			button3.enabled = false;
			break;
		}
	}
	/// <summary>
	/// Starts a line from button11 with "num" set to 4; line01Count picks whether the stub goes on
	/// line4, line5 or line6. This source is never disabled here, since it can take several lines.
	/// </summary>
	public void OnButton11(){
		PlayerPrefs.SetInt("num",4);
		isCanTouch2 = true;
		if(line01Count == 0){
			line4.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-1));
			line4.SetPosition(1,new Vector3(button11.transform.position.x,button11.transform.position.y+0.02f,-1));
		}
		else if(line01Count == 1){
			line5.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-1));
			line5.SetPosition(1,new Vector3(button11.transform.position.x,button11.transform.position.y+0.02f,-1));
		}
		else if(line01Count == 2){
			line6.SetPosition(0,new Vector3(button11.transform.position.x,button11.transform.position.y,-1));
			line6.SetPosition(1,new Vector3(button11.transform.position.x,button11.transform.position.y+0.02f,-1));
		}
		button11.normalSprite = "dot_blue";
		button11.hoverSprite = "dot_blue";
		button11.pressedSprite = "dot_blue";
	}
	/// <summary>
	/// Same as OnButton11 for button21, with "num" set to 5, line02Count and line7..line9.
	/// </summary>
	public void OnButton21(){
		PlayerPrefs.SetInt("num",5);
		isCanTouch2 = true;
		if(line02Count == 0){
			line7.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-1));
			line7.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y+0.02f,-1));
		}
		else if(line02Count == 1){
			line8.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-1));
			line8.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y+0.02f,-1));
		}
		else if(line02Count == 2){
			line9.SetPosition(0,new Vector3(button21.transform.position.x,button21.transform.position.y,-1));
			line9.SetPosition(1,new Vector3(button21.transform.position.x,button21.transform.position.y+0.02f,-1));
		}	
		button21.normalSprite = "dot_blue";			
		button21.hoverSprite = "dot_blue";
		button21.pressedSprite = "dot_blue";
	}
	/// <summary>
	/// Ends the pending second-set line at button1_11. Example: with "num" 4 and line01Count 1,
	/// line5 ends here and the count becomes 2; with the count at 2, line6 is redrawn and the count
	/// stays 2. A "num" of 1 to 3 matches neither branch, so only the sprite changes.
	/// </summary>
	public void OnButton1_11(){
		if(!isCanTouch2){
			return;
		}
		button1_11.normalSprite = "dot_blue";
		button1_11.hoverSprite = "dot_blue";
		button1_11.pressedSprite = "dot_blue";
		// The gate is cleared before the line is chosen, so one tap ends at most one line, and the
		// next line needs button11 or button21 tapped again.
		isCanTouch2 = false;
		int num = PlayerPrefs.GetInt("num");
		if(num == 4){
			switch(line01Count){
			case 0:
				line4.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				line01Count = 1;
				break;
			case 1:
				line5.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				line01Count = 2;
				break;
			case 2:
				line6.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				break;	
			}
		}
		else if(num == 5){
			switch(line02Count){
			case 0:
				line7.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				line02Count = 1;
				break;
			case 1:
				line8.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				line02Count = 2;
				break;
			case 2:
				line9.SetPosition(1,new Vector3(button1_11.transform.position.x,button1_11.transform.position.y,-0));
				break;	
			}			
		}
	}
	/// <summary>
	/// Same as OnButton1_11, with button2_11 as the end point.
	/// </summary>
	public void OnButton2_11(){
		if(!isCanTouch2){
			return;
		}
		button2_11.normalSprite = "dot_blue";
		button2_11.hoverSprite = "dot_blue";
		button2_11.pressedSprite = "dot_blue";
		isCanTouch2 = false;
		int num = PlayerPrefs.GetInt("num");
		if(num == 4){
			switch(line01Count){
			case 0:
				line4.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				line01Count = 1;
				break;
			case 1:
				line5.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				line01Count = 2;
				break;
			case 2:
				line6.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				break;	
			}
		}
		else if(num == 5){
			switch(line02Count){
			case 0:
				line7.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				line02Count = 1;
				break;
			case 1:
				line8.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				line02Count = 2;
				break;
			case 2:
				line9.SetPosition(1,new Vector3(button2_11.transform.position.x,button2_11.transform.position.y,-0));
				break;	
			}			
		}
	}
	/// <summary>
	/// Same as OnButton1_11, with button3_11 as the end point.
	/// </summary>
	public void OnButton3_11(){
		if(!isCanTouch2){
			return;
		}
		button3_11.normalSprite = "dot_blue";
		button3_11.hoverSprite = "dot_blue";
		button3_11.pressedSprite = "dot_blue";
		isCanTouch2 = false;
		int num = PlayerPrefs.GetInt("num");
		if(num == 4){
			switch(line01Count){
			case 0:
				line4.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				line01Count = 1;
				break;
			case 1:
				line5.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				line01Count = 2;
				break;
			case 2:
				line6.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				break;	
			}
		}
		else if(num == 5){
			switch(line02Count){
			case 0:
				line7.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				line02Count = 1;
				break;
			case 1:
				line8.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				line02Count = 2;
				break;
			case 2:
				line9.SetPosition(1,new Vector3(button3_11.transform.position.x,button3_11.transform.position.y,-0));
				break;	
			}			
		}
	}
}
