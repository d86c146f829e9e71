/*
 * Drives one three-choice question. Start fills the labels from the string fields, hides the wrong
 * marks and writes check_01 to check_03 as the string false. Each answer button stores the choice
 * both in those PlayerPrefs keys and in checkNumber. CheckMark shows the option passed in as
 * correct, CheckWrongMark flags the stored choice, and AllClear undoes both and unchecks the
 * toggles.
 */
using UnityEngine;

public class Activity_Item : MonoBehaviour {

	public AudioClip audioclipQuestion;
	private AudioSource audio;

	public GameObject answerWrongSprite1;
	public GameObject answerWrongSprite2;
	public GameObject answerWrongSprite3;

	public UISprite checkAnswer1;
	public UISprite checkAnswer2;
	public UISprite checkAnswer3;

	public UIToggle button1;
	public UIToggle button2;
	public UIToggle button3;

	public UILabel questionLabel1;
	public UILabel questionLabel2;
	public UILabel questionLabel3;
	public string question1;
	public string question2;
	public string question3;

	/// <summary>
	/// The chosen option, 1 to 3; it stays 0 until an answer button is pressed, and while it is 0
	/// CheckWrongMark shows nothing.
	/// </summary>
	private int checkNumber;

	public GameObject ParentObject;
	private Activity_CheckAnswer activity_script;

	void Start () {
		audio = GetComponent<AudioSource>();

		answerWrongSprite1.SetActive (false);
		answerWrongSprite2.SetActive (false);
		answerWrongSprite3.SetActive (false);

		// The key names are fixed, so every instance of this class reads and writes the same three
		// entries.
		PlayerPrefs.SetString("check_01", "false");
		PlayerPrefs.SetString("check_02", "false");
		PlayerPrefs.SetString("check_03", "false");

		activity_script = ParentObject.GetComponent<Activity_CheckAnswer>();

		questionLabel1.text = question1;
		questionLabel2.text = question2;
		questionLabel3.text = question3;
	}

	public void OnButtonSound()
	{
		audio.clip = audioclipQuestion;
		audio.Play();
	}

	public void OnButtonSubmitEnable()
	{
		// Forwards to the component fetched from ParentObject in Start.
		activity_script.SetEnableSubmit ();
	}

	public void OnButtonAnswer1()
	{
		PlayerPrefs.SetString("check_01", "true");
		PlayerPrefs.SetString("check_02", "false");
		PlayerPrefs.SetString("check_03", "false");
		checkNumber = 1;
	}
	public void OnButtonAnswer2()
	{
		PlayerPrefs.SetString("check_01", "false");
		PlayerPrefs.SetString("check_02", "true");
		PlayerPrefs.SetString("check_03", "false");
		checkNumber = 2;
	}
	public void OnButtonAnswer3()
	{
		PlayerPrefs.SetString("check_01", "false");
		PlayerPrefs.SetString("check_02", "false");
		PlayerPrefs.SetString("check_03", "true");
		checkNumber = 3;
	}

	/// <summary>
	/// Marks the given option as correct; values other than 1 to 3 change nothing. It ignores what
	/// was chosen, so CheckMark(2) followed by CheckWrongMark with checkNumber 3 highlights option
	/// 2 and flags option 3.
	/// </summary>
	public void CheckMark(int correct)
	{
		switch (correct) 
		{
		case 1:
			checkAnswer1.spriteName = "activity_answer_check";
			break;
		case 2:
			checkAnswer2.spriteName = "activity_answer_check";
			break;
		case 3:
			checkAnswer3.spriteName = "activity_answer_check";
			break;
		}
	}

	public void CheckWrongMark()
	{
		switch (checkNumber) 
		{
		case 1:
			answerWrongSprite1.SetActive (true);
			break;
		case 2:
			answerWrongSprite2.SetActive (true);
			break;
		case 3:
			answerWrongSprite3.SetActive (true);
			break;
		}
	}

	public void AllClear()
	{
		answerWrongSprite1.SetActive (false);
		answerWrongSprite2.SetActive (false);
		answerWrongSprite3.SetActive (false);
		checkAnswer1.spriteName = "activity_answer_bg";
		checkAnswer2.spriteName = "activity_answer_bg";
		checkAnswer3.spriteName = "activity_answer_bg";
		button1.value = false;
		button2.value = false;
		button3.value = false;
	}
}
