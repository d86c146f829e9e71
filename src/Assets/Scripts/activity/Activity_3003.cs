/*
 * Runs a four-question activity where each question has two toggles. The matching handler records
 * that the question was answered and whether the chosen option number equals the configured
 * isAnswer_numN. Submit turns on only once all four questions have an answer. On press it shows a
 * correct or sorry popup on SuccessImage that slides in after 0.5 seconds, plays a sound and
 * slides out 3 seconds later. Reveal shows answerObject, and Reset clears every toggle and both
 * sets of flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Activity_3003 : MonoBehaviour {

	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;

	private AudioSource audio;


	public AudioClip correctSound;
	public AudioClip wrongSound;
	
	
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;


	/// <summary>
	/// Per question, whether the current choice is the right one; Submit needs all four true for
	/// the correct popup.
	/// </summary>
	private bool isAnswer1 = false;
	private bool isAnswer2 = false;
	private bool isAnswer3 = false;
	private bool isAnswer4 = false;
	/// <summary>
	/// Per question, whether any option has been chosen; only these gate the submit button.
	/// </summary>
	private bool Answer1 = false;
	private bool Answer2 = false;
	private bool Answer3 = false;
	private bool Answer4 = false;
	

	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;
	public 	UIToggle button11;
	public UIToggle button12;
	public UIToggle button21;
	public UIToggle button22;
	public UIToggle button31;
	public UIToggle button32;
	public UIToggle button41;
	public UIToggle button42;


	/// <summary>
	/// Option number, 1 or 2, that counts as correct for each question; any other value makes both
	/// options wrong.
	/// </summary>
	public int isAnswer_num1;
	public int isAnswer_num2;
	public int isAnswer_num3;
	public int isAnswer_num4;

	public GameObject answerObject;

	void Awake()
	{
		// The GUIAnimSystemNGUI singleton is reconfigured only when this component is enabled:
		// auto animation off, speed 5.
		if(this.enabled == true)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed =5.0f;
		}
		SuccessImage.SetActive(false);


		// SuccessImage is hidden here, then moved out and reactivated a second later, leaving it
		// active but off-screen for later popups.
		StartCoroutine(ExitSuccessImageIntro());
	}	

	private IEnumerator ExitSuccessImageIntro()
	{
		yield return new WaitForSeconds(1.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		SuccessImage.SetActive(true);
		
	}
	void Start () {
		audio = GetComponent<AudioSource>();
		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		isAnswer4 = false;

		submitButton.isEnabled = false;
		answerObject.SetActive (false);

	}

	public void OnButtonSubmit()
	{
		if (isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4) {
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		} else {
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}

		// The Answer flags stay true after Submit, so any later answer click turns the button back
		// on.
		submitButton.isEnabled = false;
	}


	private IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = correctSound;
		audio.Play();
		// Chaining the exit makes the popup slide out 3.5 seconds after Submit in total (0.5 +
		// 3.0).
		StartCoroutine(ExitSuccessImage());
		
	}

	private IEnumerator ExitSuccessImage()
	{
		
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	private IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = wrongSound;
		audio.Play();
		StartCoroutine(ExitFailImage());
		
		
	}
	private IEnumerator ExitFailImage()
	{
		
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}



	public void OnButtonReveal()
	{
		answerObject.SetActive (true);
		submitButton.isEnabled = false;
	}

	public void OnButtonReset()
	{
		// Set(false) clears each toggle's checked state; the Answer and isAnswer flags are cleared
		// separately below.
		button11.Set (false);
		button12.Set (false);
		button21.Set (false);
		button22.Set (false);
		button31.Set (false);
		button32.Set (false);
		button41.Set (false);
		button42.Set (false);
		Answer1 = false;
		Answer2 = false;
		Answer3 = false;
		Answer4 = false;
		
		
		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		isAnswer4 = false;
		submitButton.isEnabled = false;
		answerObject.SetActive (false);
	}


	public void OnButtonAnswer1_1(){
		
		// Example: with isAnswer_num1 = 2, this option sets isAnswer1 false, and a later click on
		// OnButtonAnswer1_2 sets it true, so the last choice wins.
		Answer1 = true;
		// The gate checks all four Answer flags, so Submit turns on with whichever question is
		// answered last.
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer1 = false;
		if (isAnswer_num1 == 1) {
			isAnswer1 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	public void OnButtonAnswer1_2(){
		
		Answer1 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer1 = false;
		if (isAnswer_num1 == 2) {
			isAnswer1 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	
	/// <summary>
	/// Questions 2 to 4 repeat the question 1 pattern against their own isAnswer_num value.
	/// </summary>
	public void OnButtonAnswer2_1(){
		
		Answer2 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
		if (isAnswer_num2 == 1) {
			isAnswer2 = true;
		}

		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	public void OnButtonAnswer2_2(){
		
		Answer2 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
		if (isAnswer_num2 == 2) {
			isAnswer2 = true;
		}

		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	public void OnButtonAnswer3_1(){
		
		Answer3 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer3 = false;
		if (isAnswer_num3 == 1) {
			isAnswer3 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	public void OnButtonAnswer3_2(){
		
		Answer3 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer3 = false;
		if (isAnswer_num3 == 2) {
			isAnswer3 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}

	public void OnButtonAnswer4_1(){
		
		Answer4 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer4 = false;
		if (isAnswer_num4 == 1) {
			isAnswer4 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}
	public void OnButtonAnswer4_2(){
		
		Answer4 = true;
		if (Answer1 && Answer2 && Answer3 && Answer4) {
			submitButton.isEnabled = true;
		}
		
		isAnswer4 = false;
		if (isAnswer_num4 == 2) {
			isAnswer4 = true;
		}
		
		Debug.Log ("isAnswer1 " + isAnswer1 + " isAnswer2 " + isAnswer2 + " isAnswer3 "+ isAnswer3);
	}


	 
	/// <summary>
	/// Each sound handler swaps the clip on the one shared AudioSource, so it cuts off whatever was
	/// playing, including a popup sound.
	/// </summary>
	public void OnButtonSound1()
	{
		audio.clip = audioclip_01;
		audio.Play ();
	}
	public void OnButtonSound2()
	{
		audio.clip = audioclip_02;
		audio.Play ();
	}
	public void OnButtonSound3()
	{
		audio.clip = audioclip_03;
		audio.Play ();
	}
	public void OnButtonSound4()
	{
		audio.clip = audioclip_04;
		audio.Play ();
	}
}
