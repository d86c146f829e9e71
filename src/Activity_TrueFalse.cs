/*
 * Runs a two-question true/false activity where each question offers options 1 and 2, and
 * isAnswer_num1 and isAnswer_num2 name the correct option. For each question, the answer handlers
 * record whether a choice was made, whether it was right, and which option was picked as
 * PlayerPrefs flags. Submit unlocks once both questions are answered. Submit shows a success or
 * sorry popup through SuccessImage and its GEAnimNGUI, then marks the correct options and flags
 * wrong picks. Reveal marks the answers after a Reset, and Reset clears everything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Activity_TrueFalse : MonoBehaviour {

	private AudioSource audio;
	public AudioClip correctSound;
	public AudioClip wrongSound;

	// SuccessImage Animation Attribute ////////////////////////////////
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	////////////////////////////////////////////////////////////////////

	private bool isAnswer1;
	private bool isAnswer2;
	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;

	/// <summary>
	/// The correct option per question, 1 or 2; submit and reveal treat any value other than 1 as
	/// option 2.
	/// </summary>
	public int isAnswer_num1;
	public int isAnswer_num2;

	public GameObject wrongSprite1;
	public GameObject wrongSprite2;
	public GameObject wrongSprite3;
	public GameObject wrongSprite4;


	public UISprite checkAnswer1;
	public UISprite checkAnswer2;
	public UISprite checkAnswer3;
	public UISprite checkAnswer4;

	public UIToggle button11;
	public UIToggle button12;
	public UIToggle button21;
	public UIToggle button22;

	/// <summary>
	/// Whether each question has a choice yet, unlike isAnswer1 and isAnswer2, which hold whether
	/// that choice is correct.
	/// </summary>
	private bool answer1;
	private bool answer2;

	void Awake()
	{
		// The global animation settings are changed only while this component is enabled.
		if (enabled)
		{
			// AutoAnimation OFF
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
		}


		// The popup starts hidden; after one second it gets MoveOut and is switched back on, so
		// MoveOut has been applied before any result calls MoveIn.
		SuccessImage.SetActive (false);
		StartCoroutine (ExitSuccessImageIntro());
	}

	private IEnumerator ExitSuccessImageIntro()
	{
		yield return new WaitForSeconds(1.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		SuccessImage.SetActive (true);
	}

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();

		isAnswer1 = false;
		isAnswer2 = false;
		submitButton.isEnabled = false;

		wrongSprite1.SetActive (false);
		wrongSprite2.SetActive (false);
		wrongSprite3.SetActive (false);
		wrongSprite4.SetActive (false);
	}

	public void OnButtonSubmit()
	{
		if (isAnswer1 == true && isAnswer2 == true) 
		{
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		}
		else {
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}

		// Each answer handler writes both keys of its question, so once submit is enabled all four
		// keys reflect the current choices.
		int _answer1_1 = PlayerPrefs.GetInt ("isAnswer1_1");
		int _answer1_2 = PlayerPrefs.GetInt ("isAnswer1_2");
		int _answer2_1 = PlayerPrefs.GetInt ("isAnswer2_1");
		int _answer2_2 = PlayerPrefs.GetInt ("isAnswer2_2");

		// The marks are applied whatever the result. Example: if isAnswer_num1 is 2 and option 1
		// was picked, isAnswer1_1 is 1, so checkAnswer2 gets the check sprite and wrongSprite1 is
		// shown.
		if (isAnswer_num1 == 1) 
		{
			checkAnswer1.spriteName = "activity_answer_check";
			if (_answer1_2 == 1)
			{
				wrongSprite2.SetActive (true);
			}
		}
		else {
			checkAnswer2.spriteName = "activity_answer_check";
			if (_answer1_1 == 1)
			{
				wrongSprite1.SetActive (true);
			}
		}

		if (isAnswer_num2 == 1) 
		{
			checkAnswer3.spriteName = "activity_answer_check";
			if (_answer2_2 == 1)
			{
				wrongSprite4.SetActive (true);
			}
		}
		else {
			checkAnswer4.spriteName = "activity_answer_check";
			if (_answer2_1 == 1)
			{
				wrongSprite3.SetActive (true);
			}
		}
	}
	/// <summary>
	/// Reuses the single popup object by swapping its sprite; Incorrect does the same with the
	/// sorry sprite and the wrong sound. Half a second after activation it plays MoveIn and the
	/// sound, and MoveOut follows three seconds later.
	/// </summary>
	private IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_correct";

		SuccessImage.SetActive (true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = correctSound;
		audio.Play ();

		StartCoroutine (ExitSuccessImage());
	}

	private IEnumerator ExitSuccessImage()
	{
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	private IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive (true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = wrongSound;
		audio.Play ();

		StartCoroutine (ExitFailImage());
	}
	
	private IEnumerator ExitFailImage()
	{
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	public void OnButtonReveal()
	{
		// Resetting first clears earlier choices, wrong marks and the submit state before the
		// correct options are marked.
		OnButtonReset ();

		if (isAnswer_num1 == 1)
		{ 
			checkAnswer1.spriteName = "activity_answer_check";
		} else {
			checkAnswer2.spriteName = "activity_answer_check";
		}

		if (isAnswer_num2 == 1) 
		{
			checkAnswer3.spriteName = "activity_answer_check";
		} else {
			checkAnswer4.spriteName = "activity_answer_check";
		}
	}

	/// <summary>
	/// Clears toggles, marks, flags and the PlayerPrefs keys, leaving submit disabled until both
	/// questions are answered again.
	/// </summary>
	public void OnButtonReset()
	{
		button11.Set (false);
		button12.Set (false);
		button21.Set (false);
		button22.Set (false);

		checkAnswer1.spriteName = "check_answer_bg";
		checkAnswer2.spriteName = "check_answer_bg";
		checkAnswer3.spriteName = "check_answer_bg";
		checkAnswer4.spriteName = "check_answer_bg";

		isAnswer1 = false;
		isAnswer2 = false;
		answer1 = false;
		answer2 = false;
		submitButton.isEnabled = false;

		wrongSprite1.SetActive (false);
		wrongSprite2.SetActive (false);
		wrongSprite3.SetActive (false);
		wrongSprite4.SetActive (false);

		PlayerPrefs.SetInt("isAnswer1_1", 0);
		PlayerPrefs.SetInt("isAnswer1_2", 0);
		PlayerPrefs.SetInt("isAnswer2_1", 0);
		PlayerPrefs.SetInt("isAnswer2_2", 0);
	}

	/// <summary>
	/// Enabling submit does not depend on correctness, so checking it before isAnswer1 is updated
	/// changes nothing. The choice counts as correct only if isAnswer_num1 is exactly 1.
	/// </summary>
	public void OnButtonAnswer1_1()
	{
		answer1 = true;

		if (answer1 == true && answer2 == true) {
			submitButton.isEnabled = true;
		}
		isAnswer1 = false;
		if (this.isAnswer_num1 == 1) {
			
			isAnswer1 = true;
		}
		PlayerPrefs.SetInt("isAnswer1_1", 1);
		PlayerPrefs.SetInt("isAnswer1_2", 0);
	}

	public void OnButtonAnswer1_2()
	{
		answer1 = true;
		
		if (answer1 == true && answer2 == true) {
			submitButton.isEnabled = true;
		}
		isAnswer1 = false;
		if (this.isAnswer_num1 == 2) {
			
			isAnswer1 = true;
		}
		PlayerPrefs.SetInt("isAnswer1_1", 0);
		PlayerPrefs.SetInt("isAnswer1_2", 1);
	}

	public void OnButtonAnswer2_1()
	{
		answer2 = true;
		
		if (answer1 == true && answer2 == true) {
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
		if (this.isAnswer_num2 == 1) {
			isAnswer2 = true;
		}
		PlayerPrefs.SetInt("isAnswer2_1", 1);
		PlayerPrefs.SetInt("isAnswer2_2", 0);
	}

	public void OnButtonAnswer2_2()
	{
		answer2 = true;
		
		if (answer1 == true && answer2 == true) {
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
		if (this.isAnswer_num2 == 2) {
			isAnswer2 = true;
		}
		PlayerPrefs.SetInt("isAnswer2_1", 0);
		PlayerPrefs.SetInt("isAnswer2_2", 1);
	}
}
