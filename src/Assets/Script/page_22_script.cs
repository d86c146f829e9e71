/*
 * Runs a five-item review exercise on one page. Start clears five PlayerPrefs slot flags, hides
 * the answer panels and empties the answer labels. Each number-button press then writes the next
 * free letter, a to e, into that button's label and marks its slot as used. The audio buttons
 * share an AudioIsPlaying flag in PlayerPrefs, so only one clip can start until the flag is reset.
 * The answer buttons toggle their panels, and OnButtonAnswer1 and OnButtonAnswer1_re also clear
 * the letter state.
 */
using UnityEngine;


public class page_22_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;

	public AudioClip wrong;
	public AudioClip correct;

	public UILabel answerLabel1;
	public UILabel answerLabel2;
	public UILabel answerLabel3;
	public UILabel answerLabel4;
	public UILabel answerLabel5;

	public GameObject Answer01;
	/// <summary>
	/// Each isAnswer flag mirrors whether its panel is shown. The flags start false to match Start
	/// hiding the panels, and the toggle methods keep each pair in step.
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

	/// <summary>
	/// These are the file names that cd_audioplay1 to cd_audioplay5 append to dataPath and cd_path,
	/// one per audio button. They are set in the Inspector.
	/// </summary>
	public string cdString1;
	public string cdString2;
	public string cdString3;
	public string cdString4;
	public string cdString5;
	
	void Start () {		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		// PlayerPrefs persists between sessions, so the slot flags are zeroed here. Otherwise,
		// letters used in an earlier run would still count as taken.
		PlayerPrefs.SetInt("review01_01",0);
		PlayerPrefs.SetInt("review01_02",0);
		PlayerPrefs.SetInt("review01_03",0);
		PlayerPrefs.SetInt("review01_04",0);
		PlayerPrefs.SetInt("review01_05",0);
		
		Answer01.SetActive(false);
		Answer02.SetActive(false);
		Answer03.SetActive(false);
		Answer05.SetActive(false);
		Answer06.SetActive(false);

		// This opens the audio gate. Within this class nothing else sets it back to N, so once one
		// clip starts, the audio buttons do nothing until Start runs again.
		PlayerPrefs.SetString("AudioIsPlaying","N");

		answerLabel1.text = string.Empty;
		answerLabel2.text = string.Empty;
		answerLabel3.text = string.Empty;
		answerLabel4.text = string.Empty;
		answerLabel5.text = string.Empty;
	}

	public void cd_audioplay1(){
		string playYN = PlayerPrefs.GetString("AudioIsPlaying");
		// A clip starts only when the flag reads N. The flag is set to Y before playing, so later
		// presses are ignored.
		if(playYN == "N"){
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string filePath1 = Application.dataPath+ebookGameManager.cd_path+cdString1;
			ebookGameManager.OnShowAudioPlayer(filePath1);
			ebookGameManager.OnEnableTouch();
			
			// Find returns only active objects, so TouchX must be active here. Otherwise touchX is
			// null and SetActive throws.
			GameObject touchX = GameObject.Find("TouchX");
			touchX.SetActive(false);
		}
	}
	
	public void cd_audioplay2(){
		string playYN = PlayerPrefs.GetString("AudioIsPlaying");
		if(playYN == "N"){
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string filePath2 = Application.dataPath+ebookGameManager.cd_path+cdString2;
			ebookGameManager.OnShowAudioPlayer(filePath2);
			ebookGameManager.OnEnableTouch();
			
			GameObject touchX = GameObject.Find("TouchX");
			touchX.SetActive(false);
		}
	}
	
	public void cd_audioplay3(){
		string playYN = PlayerPrefs.GetString("AudioIsPlaying");
		if(playYN == "N"){
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string filePath3 = Application.dataPath+ebookGameManager.cd_path+cdString3;
			ebookGameManager.OnShowAudioPlayer(filePath3);
			ebookGameManager.OnEnableTouch();
			
			GameObject touchX = GameObject.Find("TouchX");
			touchX.SetActive(false);
		}
	}

	public void cd_audioplay4(){
		string playYN = PlayerPrefs.GetString("AudioIsPlaying");
		if(playYN == "N"){
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string filePath4 = Application.dataPath+ebookGameManager.cd_path+cdString4;
			ebookGameManager.OnShowAudioPlayer(filePath4);
			ebookGameManager.OnEnableTouch();
			
			GameObject touchX = GameObject.Find("TouchX");
			touchX.SetActive(false);
		}
	}

	public void cd_audioplay5(){
		string playYN = PlayerPrefs.GetString("AudioIsPlaying");
		if(playYN == "N"){
			PlayerPrefs.SetString("AudioIsPlaying","Y");
			string filePath5 = Application.dataPath+ebookGameManager.cd_path+cdString5;
			ebookGameManager.OnShowAudioPlayer(filePath5);
			ebookGameManager.OnEnableTouch();
			
			GameObject touchX = GameObject.Find("TouchX");
			touchX.SetActive(false);
		}
	}

	/// <summary>
	/// Slots fill in order: the first press writes a, the fifth writes e, and any press after all
	/// five flags are 1 changes nothing. The letter goes into the UILabel found on or under the
	/// pressed button. Pressing the same button twice therefore overwrites its letter while still
	/// using up another slot.
	/// </summary>
	public void OnButtonNumber(GameObject number){
		int num1 = PlayerPrefs.GetInt("review01_01");
		int num2 = PlayerPrefs.GetInt("review01_02");
		int num3 = PlayerPrefs.GetInt("review01_03");
		int num4 = PlayerPrefs.GetInt("review01_04");
		int num5 = PlayerPrefs.GetInt("review01_05");

		if(num1 == 0){
			UILabel m_Label = number.GetComponentInChildren<UILabel>();
			m_Label.text = "a";

			PlayerPrefs.SetInt("review01_01",1);
		}else if(num2 == 0){
			UILabel m_Label = number.GetComponentInChildren<UILabel>();
			m_Label.text = "b";

			PlayerPrefs.SetInt("review01_02",1);
		}else if(num3 == 0){
			UILabel m_Label = number.GetComponentInChildren<UILabel>();
			m_Label.text = "c";

			PlayerPrefs.SetInt("review01_03",1);
		}else if(num4 == 0){
			UILabel m_Label = number.GetComponentInChildren<UILabel>();
			m_Label.text = "d";

			PlayerPrefs.SetInt("review01_04",1);
		}else if(num5 == 0){
			UILabel m_Label = number.GetComponentInChildren<UILabel>();
			m_Label.text = "e";

			PlayerPrefs.SetInt("review01_05",1);
		}


	}

	/// <summary>
	/// Returns the answer-1 part to its start state: it frees all five slots, blanks the answer
	/// labels and hides Answer01.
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
	/// Slots are freed both when the panel is shown and when it is hidden. The labels are blanked
	/// only on hiding, so letters stay visible while Answer01 is shown.
	/// </summary>
	public void OnButtonAnswer1(){
		PlayerPrefs.SetInt("review01_01",0);
		PlayerPrefs.SetInt("review01_02",0);
		PlayerPrefs.SetInt("review01_03",0);
		PlayerPrefs.SetInt("review01_04",0);
		PlayerPrefs.SetInt("review01_05",0);

		if(isAnswer01 == false){
			isAnswer01 = true;
			Answer01.SetActive(true);
		}else{
			isAnswer01 = false;
			Answer01.SetActive(false);

			answerLabel1.text = string.Empty;
			answerLabel2.text = string.Empty;
			answerLabel3.text = string.Empty;
			answerLabel4.text = string.Empty;
			answerLabel5.text = string.Empty;
		}
		
	}
	
	public void OnButtonAnswer2(){
		if(isAnswer02 == false){
			isAnswer02 = true;
			Answer02.SetActive(true);
		}else{
			isAnswer02 = false;
			Answer02.SetActive(false);
		}
		
	}
	
	public void OnButtonAnswer3(){
		if(isAnswer03 == false){
			isAnswer03 = true;
			Answer03.SetActive(true);
		}else{
			isAnswer03 = false;
			Answer03.SetActive(false);
		}
		
	}

	
	public void OnButtonAnswer5(){
		if(isAnswer05 == false){
			isAnswer05 = true;
			Answer05.SetActive(true);
		}else{
			isAnswer05 = false;
			Answer05.SetActive(false);
		}
		
	}

	
	public void OnButtonAnswer6(){
		if(isAnswer06 == false){
			isAnswer06 = true;
			Answer06.SetActive(true);
		}else{
			isAnswer06 = false;
			Answer06.SetActive(false);
		}
		
	}
	
}
