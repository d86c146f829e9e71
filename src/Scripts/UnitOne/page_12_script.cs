/*
 * Runs an ordering exercise on one page. Each tap on a numbered button writes the next letter from
 * a to e into that button's label, and five PlayerPrefs flags record which letters are used.
 * Answer buttons toggle answer objects that start hidden. The five audio buttons share the
 * PlayerPrefs key AudioIsPlaying as a lock: Start sets it to "N", and the first audio tap sets it
 * to "Y". While it reads "Y", every audio handler does nothing.
 */
using UnityEngine;

public class page_12_script : MonoBehaviour {
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;

	public AudioClip wrong;
	public AudioClip correct;

	/// <summary>
	/// These are the labels that OnButtonAnswer1_re clears. OnButtonNumber does not use these
	/// fields; it writes to whatever label sits under the tapped button.
	/// </summary>
	public UILabel answerLabel1;
	public UILabel answerLabel2;
	public UILabel answerLabel3;
	public UILabel answerLabel4;
	public UILabel answerLabel5;

	public GameObject Answer01;
	/// <summary>
	/// Each isAnswer flag mirrors whether its Answer object is shown. The toggles flip both
	/// together, and Start hides every object to match the flags' default of false.
	/// </summary>
	private bool isAnswer01;

	public GameObject Answer02;
	private bool isAnswer02;

	public GameObject Answer03;
	private bool isAnswer03;

	public GameObject Answer05;
	private bool isAnswer05;

	public GameObject Answer06;
	private bool isAnswer06;

	private AudioPlayer audioPlayerScript;
	
	// Use this for initialization
	void Start () {
		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		// PlayerPrefs persist between sessions, so the slot flags are cleared on each start.
		// Without this, letters used in an earlier visit would stay taken and taps would skip
		// them.
		PlayerPrefs.SetInt("review01_01", 0);
		PlayerPrefs.SetInt("review01_02", 0);
		PlayerPrefs.SetInt("review01_03", 0);
		PlayerPrefs.SetInt("review01_04", 0);
		PlayerPrefs.SetInt("review01_05", 0);

		Answer01.SetActive(false);
		Answer02.SetActive(false);
		Answer03.SetActive(false);
		Answer05.SetActive(false);
		Answer06.SetActive(false);

		// Unlocks the audio buttons. Any value other than "N" keeps them inert.
		PlayerPrefs.SetString("AudioIsPlaying", "N");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void cd_audioplay1() {

		// The first audio tap sets this key to "Y", which blocks this handler and the other four
		// until something writes "N" again.
		string check = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(check == "N") {
			
			PlayerPrefs.SetString("AudioIsPlaying", "Y");
			string path = Application.dataPath + ebookGameManager.cd_path + "035.mp3";

			ebookGameManager.OnShowAudioPlayer(path);
			ebookGameManager.OnEnableTouch();

			// Find only returns active objects, so hiding TouchX makes a second Find return null
			// and throw. The lock above keeps this line from running again while the key stays
			// "Y".
			GameObject.Find("TouchX").SetActive(false);
		}
	}
	
	public void cd_audioplay2() {
		
		string check = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(check == "N") {
			
			PlayerPrefs.SetString("AudioIsPlaying", "Y");
			string path = Application.dataPath + ebookGameManager.cd_path + "036.mp3";

			ebookGameManager.OnShowAudioPlayer(path);
			ebookGameManager.OnEnableTouch();

			GameObject.Find("TouchX").SetActive(false);
		}
	}
	
	public void cd_audioplay3() {
		
		string check = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(check == "N") {
			
			PlayerPrefs.SetString("AudioIsPlaying", "Y");
			string path = Application.dataPath + ebookGameManager.cd_path + "037.mp3";

			ebookGameManager.OnShowAudioPlayer(path);
			ebookGameManager.OnEnableTouch();

			GameObject.Find("TouchX").SetActive(false);
		}
	}
	
	public void cd_audioplay4() {
		
		string check = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(check == "N") {
			
			PlayerPrefs.SetString("AudioIsPlaying", "Y");
			string path = Application.dataPath + ebookGameManager.cd_path + "038.mp3";

			ebookGameManager.OnShowAudioPlayer(path);
			ebookGameManager.OnEnableTouch();

			GameObject.Find("TouchX").SetActive(false);
		}
	}
	
	public void cd_audioplay5() {
		
		string check = PlayerPrefs.GetString("AudioIsPlaying");
		
		if(check == "N") {
			
			PlayerPrefs.SetString("AudioIsPlaying", "Y");
			string path = Application.dataPath + ebookGameManager.cd_path + "039.mp3";

			ebookGameManager.OnShowAudioPlayer(path);
			ebookGameManager.OnEnableTouch();

			GameObject.Find("TouchX").SetActive(false);
		}
	}

	/// <summary>
	/// Fills letters strictly in order. The first flag still at 0 picks the letter, so the first
	/// tap writes "a", the second "b", and the fifth "e". A sixth tap finds all flags at 1 and
	/// changes nothing. Tapping the same button twice overwrites its label with the next letter.
	/// </summary>
	public void OnButtonNumber(GameObject number) {
		
		int review01_01 = PlayerPrefs.GetInt("review01_01");
		int review01_02 = PlayerPrefs.GetInt("review01_02");
		int review01_03 = PlayerPrefs.GetInt("review01_03");
		int review01_04 = PlayerPrefs.GetInt("review01_04");
		int review01_05 = PlayerPrefs.GetInt("review01_05");

		if(review01_01 == 0) {

			// GetComponentInChildren searches the button itself and then its children, so the
			// button needs a UILabel somewhere in that hierarchy.
			UILabel Lab = number.GetComponentInChildren<UILabel>();
			Lab.text = "a";
			PlayerPrefs.SetInt("review01_01", 1);
		}
		else if(review01_02 == 0) {

			UILabel Lab = number.GetComponentInChildren<UILabel>();
			Lab.text = "b";
			PlayerPrefs.SetInt("review01_02", 1);
		}
		else if(review01_03 == 0) {

			UILabel Lab = number.GetComponentInChildren<UILabel>();
			Lab.text = "c";
			PlayerPrefs.SetInt("review01_03", 1);
		}
		else if(review01_04 == 0) {

			UILabel Lab = number.GetComponentInChildren<UILabel>();
			Lab.text = "d";
			PlayerPrefs.SetInt("review01_04", 1);
		}
		else if(review01_05 == 0) {

			UILabel Lab = number.GetComponentInChildren<UILabel>();
			Lab.text = "e";
			PlayerPrefs.SetInt("review01_05", 1);
		}
	}

	/// <summary>
	/// Full reset: clears the five slot flags and the five answer labels, and hides the first
	/// answer whatever its current state.
	/// </summary>
	public void OnButtonAnswer1_re() {

		PlayerPrefs.SetInt("review01_01", 0);
		PlayerPrefs.SetInt("review01_02", 0);
		PlayerPrefs.SetInt("review01_03", 0);
		PlayerPrefs.SetInt("review01_04", 0);
		PlayerPrefs.SetInt("review01_05", 0);

		answerLabel1.text = string.Empty;
		answerLabel2.text = string.Empty;
		answerLabel3.text = string.Empty;
		answerLabel4.text = string.Empty;
		answerLabel5.text = string.Empty;

		isAnswer01 = false;
		Answer01.SetActive(false);
	}

	/// <summary>
	/// Clears the slot flags but keeps the labels, so the next number tap writes "a" again over
	/// whatever is shown. After that it toggles the first answer.
	/// </summary>
	public void OnButtonAnswer1() {

		PlayerPrefs.SetInt("review01_01", 0);
		PlayerPrefs.SetInt("review01_02", 0);
		PlayerPrefs.SetInt("review01_03", 0);
		PlayerPrefs.SetInt("review01_04", 0);
		PlayerPrefs.SetInt("review01_05", 0);

		if(!isAnswer01) {

			isAnswer01 = true;
			Answer01.SetActive(true);
		}
		
		else {
			
			isAnswer01 = false;
			Answer01.SetActive(false);
		}
	}
	/// <summary>
	/// Answers 2, 3, 5 and 6 are plain show/hide toggles that leave the slot flags and labels
	/// untouched.
	/// </summary>
	public void OnButtonAnswer2() {
		
		if(!isAnswer02) {
			
			isAnswer02 = true;
			Answer02.SetActive(true);
		} 
		
		else {
			
			isAnswer02 = false;
			Answer02.SetActive(false);
		}
	}
	
	public void OnButtonAnswer3() {
		
		if(!isAnswer03) {
			
			isAnswer03 = true;
			Answer03.SetActive(true);
		} 
		
		else {
			
			isAnswer03 = false;
			Answer03.SetActive(false);
		}
	}
	
	public void OnButtonAnswer5() {
		
		if(!isAnswer05) {
			
			isAnswer05 = true;
			Answer05.SetActive(true);
		} 
		
		else {
			
			isAnswer05 = false;
			Answer05.SetActive(false);
		}
	}
	
	public void OnButtonAnswer6() {
		
		if(!isAnswer06) {
			
			isAnswer06 = true;
			Answer06.SetActive(true);
		} 
		
		else {
			
			isAnswer06 = false;
			Answer06.SetActive(false);
		}
	}
}
