/*
 * Runs a lettering exercise on a page. Each tapped number button gets the next free letter from a
 * to e, and five PlayerPrefs flags track which letters are used. Separate handlers toggle answer
 * objects, and five handlers start page audio through the shared EBookGameManager. Start must run
 * before any handler: it finds the manager, clears the flags, hides the answers, blanks the labels
 * and sets "AudioIsPlaying" to "N", which gates the audio handlers.
 */
using UnityEngine;

public class page_7_script : MonoBehaviour {
	
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	
	public AudioClip wrong;
	public AudioClip correct;
	public UILabel answerLabel1;
	public UILabel answerLabel2;
	public UILabel answerLabel3;
	public UILabel answerLabel4;
	public UILabel answerLabel5;

	public GameObject Answer01;
	/// <summary>
	/// Each isAnswer flag tracks whether its answer object is shown. It starts false to match Start
	/// hiding every answer.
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

		GameManagerObj = GameObject.Find ("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager> ();

		// review01_01 to review01_05 record whether letters a to e are taken. PlayerPrefs keeps
		// values between sessions, so they are zeroed on every page load.
		PlayerPrefs.SetInt ("review01_01", 0);
		PlayerPrefs.SetInt ("review01_02", 0);
		PlayerPrefs.SetInt ("review01_03", 0);
		PlayerPrefs.SetInt ("review01_04", 0);
		PlayerPrefs.SetInt ("review01_05", 0);

		Answer01.SetActive (false);
		Answer02.SetActive (false);
		Answer03.SetActive (false);
		Answer05.SetActive (false);
		Answer06.SetActive (false);

		// Within this class only Start sets this back to "N", so after one clip starts, the other
		// audio handlers here do nothing.
		PlayerPrefs.SetString ("AudioIsPlaying", "N");

		answerLabel1.text = string.Empty;
		answerLabel2.text = string.Empty;
		answerLabel3.text = string.Empty;
		answerLabel4.text = string.Empty;
		answerLabel5.text = string.Empty;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Plays clip 018 only while the flag reads "N". It first marks the flag "Y", then builds the
	/// path from Application.dataPath plus the manager's cd_path, shows the audio player,
	/// re-enables touch and hides "TouchX".
	/// </summary>
	public void cd_audioplay1() {
		
		string isPlaying = PlayerPrefs.GetString ("AudioIsPlaying");
		if (isPlaying == "N") {
			
			PlayerPrefs.SetString ("AudioIsPlaying", "Y");
			string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "018.mp3";
			ebookGameManager.OnShowAudioPlayer (newSoundPath);
			
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find ("TouchX").SetActive (false);
		}
	}
	
	/// <summary>
	/// Same steps as cd_audioplay1, with clip 019.
	/// </summary>
	public void cd_audioplay2() {
		
		string isPlaying = PlayerPrefs.GetString ("AudioIsPlaying");
		if (isPlaying == "N") {
			
			PlayerPrefs.SetString ("AudioIsPlaying", "Y");
			string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "019.mp3";
			ebookGameManager.OnShowAudioPlayer (newSoundPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find ("TouchX").SetActive (false);
		}
	}
	/// <summary>
	/// Same steps as cd_audioplay1, with clip 020.
	/// </summary>
	public void cd_audioplay3() {
		
		string isPlaying = PlayerPrefs.GetString ("AudioIsPlaying");
		if (isPlaying == "N") {
			
			PlayerPrefs.SetString ("AudioIsPlaying", "Y");
			string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "020.mp3";
			ebookGameManager.OnShowAudioPlayer (newSoundPath);

			ebookGameManager.OnEnableTouch();
			
			GameObject.Find ("TouchX").SetActive (false);
		}
	}
	/// <summary>
	/// Same steps as cd_audioplay1, with clip 021.
	/// </summary>
	public void cd_audioplay4() {
		
		string isPlaying = PlayerPrefs.GetString ("AudioIsPlaying");
		if (isPlaying == "N") {
			
			PlayerPrefs.SetString ("AudioIsPlaying", "Y");
			string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "021.mp3";
			ebookGameManager.OnShowAudioPlayer (newSoundPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find ("TouchX").SetActive (false);
		}
	}
	/// <summary>
	/// Same steps as cd_audioplay1, with clip 022.
	/// </summary>
	public void cd_audioplay5() {
		
		string isPlaying = PlayerPrefs.GetString ("AudioIsPlaying");
		if (isPlaying == "N") {
			
			PlayerPrefs.SetString ("AudioIsPlaying", "Y");
			string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "022.mp3";
			ebookGameManager.OnShowAudioPlayer (newSoundPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find ("TouchX").SetActive (false);
		}
	}
	
	/// <summary>
	/// Gives the tapped button's label the lowest letter whose flag is still 0, then sets that
	/// flag. For example, after two taps n1 and n2 are 1, so a third fresh button shows "c". Once
	/// all five flags are 1, further taps do nothing.
	/// </summary>
	public void OnButtonNumber (GameObject number) {

		int n1 = PlayerPrefs.GetInt ("review01_01");
		int n2 = PlayerPrefs.GetInt ("review01_02");
		int n3 = PlayerPrefs.GetInt ("review01_03");
		int n4 = PlayerPrefs.GetInt ("review01_04");
		int n5 = PlayerPrefs.GetInt ("review01_05");
		
		// A button that already shows a letter is skipped, so one button never takes two letters
		// or uses up a second flag.
		if (number.GetComponentInChildren<UILabel>().text != string.Empty) {
			return;
		}
		
		if (n1 == 0) {
			UILabel text = number.GetComponentInChildren<UILabel>();
			text.text = "a";
			PlayerPrefs.SetInt ("review01_01", 1);
		} else if (n2 == 0) {
			UILabel text = number.GetComponentInChildren<UILabel>();
			text.text = "b";
			PlayerPrefs.SetInt ("review01_02", 1);
		} else if (n3 == 0) {
			UILabel text = number.GetComponentInChildren<UILabel>();
			text.text = "c";
			PlayerPrefs.SetInt ("review01_03", 1);
		} else if (n4 == 0) {
			UILabel text = number.GetComponentInChildren<UILabel>();
			text.text = "d";
			PlayerPrefs.SetInt ("review01_04", 1);
		} else if (n5 == 0) {
			UILabel text = number.GetComponentInChildren<UILabel>();
			text.text = "e";
			PlayerPrefs.SetInt ("review01_05", 1);
		}
		
	}
	
	/// <summary>
	/// Restarts the exercise: clears all five flags so lettering begins again at "a", blanks the
	/// labels and hides the first answer.
	/// </summary>
	public void OnButtonAnswer1_re () {

		PlayerPrefs.SetInt ("review01_01", 0);
		PlayerPrefs.SetInt ("review01_02", 0);
		PlayerPrefs.SetInt ("review01_03", 0);
		PlayerPrefs.SetInt ("review01_04", 0);
		PlayerPrefs.SetInt ("review01_05", 0);

		answerLabel1.text = string.Empty;
		answerLabel2.text = string.Empty;
		answerLabel3.text = string.Empty;
		answerLabel4.text = string.Empty;
		answerLabel5.text = string.Empty;

		isAnswer01 = false;
		Answer01.SetActive (false);
	}
	      	
	/// <summary>
	/// Hiding the first answer also blanks the five labels but leaves the flags set. Lettering then
	/// continues from the next unused letter, or stays stopped if all five were used.
	/// </summary>
	public void OnButtonAnswer1 () {

		if (!isAnswer01) {
			isAnswer01 = true;
			Answer01.SetActive (true);
		} else {
			isAnswer01 = false;
			Answer01.SetActive (false);

			answerLabel1.text = string.Empty;
			answerLabel2.text = string.Empty;
			answerLabel3.text = string.Empty;
			answerLabel4.text = string.Empty;
			answerLabel5.text = string.Empty;
		}
	}
	
	/// <summary>
	/// Plain show/hide toggle. OnButtonAnswer3, 5 and 6 work the same way, each with its own flag.
	/// </summary>
	public void OnButtonAnswer2 () {

		if (!isAnswer02) {
			isAnswer02 = true;
			Answer02.SetActive (true);
		} else {
			isAnswer02 = false;
			Answer02.SetActive (false);
		}
	}
	
	public void OnButtonAnswer3 () {

		if (!isAnswer03) {
			isAnswer03 = true;
			Answer03.SetActive (true);
		} else {
			isAnswer03 = false;
			Answer03.SetActive (false);
		}
	}
	
	
	public void OnButtonAnswer5 () {

		if (!isAnswer05) {
			isAnswer05 = true;
			Answer05.SetActive (true);
		} else {
			isAnswer05 = false;
			Answer05.SetActive (false);
		}
	}
	
	public void OnButtonAnswer6 () {

		if (!isAnswer06) {
			isAnswer06 = true;
			Answer06.SetActive (true);
		} else {
			isAnswer06 = false;
			Answer06.SetActive (false);
		}
	}
}
