/*
 * Runs an exercise page: tapped buttons receive the letters a to e in order, answer panels toggle
 * on and off, and numbered clips play through the shared EBookGameManager. PlayerPrefs holds the
 * progress: five integer slot flags decide which letter comes next, and the string key
 * AudioIsPlaying gates playback. Start clears the flags, hides every answer panel and marks audio
 * as idle, so the page opens blank. OnButtonAnswer1_re and OnButtonAnswer1 both reset the flags so
 * lettering restarts from a.
 */
using UnityEngine;

public class page_42_script : MonoBehaviour {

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
	/// Each isAnswer flag mirrors whether its panel is shown. It starts false to match Start hiding
	/// the panels, and the toggle methods keep the two in step.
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

	AudioPlayer audioPlayerScript;
	
	// Use this for initialization
	void Start () 
	{
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		// PlayerPrefs persists across sessions, so these resets stop values left from an earlier
		// visit from skipping letters.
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

		// Marks audio as idle so the first cd_audioplay call on this page can proceed.
		PlayerPrefs.SetString("AudioIsPlaying", "N");
	}
	
	public void cd_audioplay1()
	{
		string AudioIsPlaying = PlayerPrefs.GetString("AudioIsPlaying");
		// A clip may start only while the key reads "N". Within this class only Start writes "N",
		// so after one play every cd_audioplay call here is skipped until the key reads "N" again.
		if(AudioIsPlaying == "N")
		{
			// Set before playback starts, so any later tap finds "Y" and does nothing.
			PlayerPrefs.SetString("AudioIsPlaying", "Y");

			string AudioPath = Application.dataPath + ebookGameManager.cd_path + "137" + ".mp3";
			ebookGameManager.OnShowAudioPlayer(AudioPath);

			ebookGameManager.OnEnableTouch();
			
			// GameObject.Find returns only active objects, so TouchX must be active here. Once it
			// is hidden, another Find for it returns null.
			GameObject.Find("TouchX").SetActive(false);
		}
	}

	public void cd_audioplay2()
	{
		string AudioIsPlaying = PlayerPrefs.GetString("AudioIsPlaying");
		if(AudioIsPlaying == "N")
		{
			PlayerPrefs.SetString("AudioIsPlaying", "Y");

			string AudioPath = Application.dataPath + ebookGameManager.cd_path + "138" + ".mp3";
			ebookGameManager.OnShowAudioPlayer(AudioPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find("TouchX").SetActive(false);
		}
	}

	public void cd_audioplay3()
	{
		string AudioIsPlaying = PlayerPrefs.GetString("AudioIsPlaying");
		if(AudioIsPlaying == "N")
		{
			PlayerPrefs.SetString("AudioIsPlaying", "Y");

			string AudioPath = Application.dataPath + ebookGameManager.cd_path + "139" + ".mp3";
			ebookGameManager.OnShowAudioPlayer(AudioPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find("TouchX").SetActive(false);
		}
	}

	public void cd_audioplay4()
	{
		string AudioIsPlaying = PlayerPrefs.GetString("AudioIsPlaying");
		if(AudioIsPlaying == "N")
		{
			PlayerPrefs.SetString("AudioIsPlaying", "Y");

			string AudioPath = Application.dataPath + ebookGameManager.cd_path + "140" + ".mp3";
			ebookGameManager.OnShowAudioPlayer(AudioPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find("TouchX").SetActive(false);
		}
	}

	public void cd_audioplay5()
	{
		string AudioIsPlaying = PlayerPrefs.GetString("AudioIsPlaying");
		if(AudioIsPlaying == "N")
		{
			PlayerPrefs.SetString("AudioIsPlaying", "Y");

			string AudioPath = Application.dataPath + ebookGameManager.cd_path + "141" + ".mp3";
			ebookGameManager.OnShowAudioPlayer(AudioPath);
			
			ebookGameManager.OnEnableTouch();
			
			GameObject.Find("TouchX").SetActive(false);
		}
	}

	/// <summary>
	/// Fills the slots in order: the first flag still at 0 picks the letter written to the tapped
	/// button's child label. For example, three taps on different buttons give a, b and c, and a
	/// sixth tap, with all five flags at 1, changes nothing. Tapping the same button twice
	/// overwrites its label, first with a and then with b.
	/// </summary>
	public void OnButtonNumber(GameObject number)
	{
		int IsNumberEnabled01 = PlayerPrefs.GetInt("review01_01");
		int IsNumberEnabled02 = PlayerPrefs.GetInt("review01_02");
		int IsNumberEnabled03 = PlayerPrefs.GetInt("review01_03");
		int IsNumberEnabled04 = PlayerPrefs.GetInt("review01_04");
		int IsNumberEnabled05 = PlayerPrefs.GetInt("review01_05");

		if(IsNumberEnabled01 == 0)
		{
			UILabel numberLabel = number.GetComponentInChildren<UILabel>();
			numberLabel.text = "a";

			PlayerPrefs.SetInt("review01_01", 1);
		}
		else if(IsNumberEnabled02 == 0)
		{
			UILabel numberLabel = number.GetComponentInChildren<UILabel>();
			numberLabel.text = "b";
			
			PlayerPrefs.SetInt("review01_02", 1);
		}
		else if(IsNumberEnabled03 == 0)
		{
			UILabel numberLabel = number.GetComponentInChildren<UILabel>();
			numberLabel.text = "c";
			
			PlayerPrefs.SetInt("review01_03", 1);
		}
		else if(IsNumberEnabled04 == 0)
		{
			UILabel numberLabel = number.GetComponentInChildren<UILabel>();
			numberLabel.text = "d";
			
			PlayerPrefs.SetInt("review01_04", 1);
		}
		else if(IsNumberEnabled05 == 0)
		{
			UILabel numberLabel = number.GetComponentInChildren<UILabel>();
			numberLabel.text = "e";
			
			PlayerPrefs.SetInt("review01_05", 1);
		}
	}

	public void OnButtonAnswer1_re()
	{
		// Resets the lettering and clears the five answer labels. Unlike OnButtonAnswer1, it
		// always hides Answer01 instead of toggling it.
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

	public void OnButtonAnswer1()
	{
		// Clears the slot flags but not the labels already showing letters, so the next tap writes
		// a again.
		PlayerPrefs.SetInt("review01_01", 0);
		PlayerPrefs.SetInt("review01_02", 0);
		PlayerPrefs.SetInt("review01_03", 0);
		PlayerPrefs.SetInt("review01_04", 0);
		PlayerPrefs.SetInt("review01_05", 0);

		if(!isAnswer01)
		{
			isAnswer01 = true;
			Answer01.SetActive(true);
		}
		else
		{
			isAnswer01 = false;
			Answer01.SetActive(false);
		}
	}
	
	public void OnButtonAnswer2()
	{
		if(!isAnswer02)
		{
			isAnswer02 = true;
			Answer02.SetActive(true);
		}
		else
		{
			isAnswer02 = false;
			Answer02.SetActive(false);
		}
	}

	public void OnButtonAnswer3()
	{
		if(!isAnswer03)
		{
			isAnswer03 = true;
			Answer03.SetActive(true);
		}
		else
		{
			isAnswer03 = false;
			Answer03.SetActive(false);
		}
	}

	public void OnButtonAnswer5()
	{
		if(!isAnswer05)
		{
			isAnswer05 = true;
			Answer05.SetActive(true);
		}
		else
		{
			isAnswer05 = false;
			Answer05.SetActive(false);
		}
	}

	public void OnButtonAnswer6()
	{
		if(!isAnswer06)
		{
			isAnswer06 = true;
			Answer06.SetActive(true);
		}
		else
		{
			isAnswer06 = false;
			Answer06.SetActive(false);
		}
	}
}
