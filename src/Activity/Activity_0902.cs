/*
 * Runs a three-question quiz where each question has a pair of UIToggles and the right choice, 1
 * or 2, comes from isAnswer_num1 to isAnswer_num3. The OnButtonAnswer handlers mark a question as
 * answered in Answer1 to Answer3 and record in isAnswer1 to isAnswer3 whether the pick matches the
 * key. Submit becomes enabled once all three are answered. OnButtonSubmit shows SuccessImage with
 * the "activity_correct" or "activity_popup_sorry" sprite, slides it in after half a second with
 * the matching sound and slides it out three seconds later. Reveal sets the toggles to the key,
 * and reset clears the toggles and all flags.
 */
using UnityEngine;
using System.Collections;

public class Activity_0902 : MonoBehaviour {
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	AudioSource audio;
	public AudioClip correctSound;
	public AudioClip wrongSound;
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	bool isAnswer1;
	bool isAnswer2;
	bool isAnswer3;
	bool Answer1;
	bool Answer2;
	bool Answer3;
	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;
	public UIToggle button11;
	public UIToggle button12;
	public UIToggle button21;
	public UIToggle button22;
	public UIToggle button31;
	public UIToggle button32;
	
	public int isAnswer_num1;
	public int isAnswer_num2;
	public int isAnswer_num3;

	void Awake() {
		// The global animation settings change only while this component is enabled, so a disabled
		// activity leaves the shared GUIAnimSystemNGUI instance as it was.
		if(this.enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
		}
		// Hidden and moved out at the start, so the first MoveIn in CorrectSuccess or Incorrect
		// slides it in from the out position.
		SuccessImage.SetActive(false);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		submitButton.isEnabled = false;
	}
		
	public void OnButtonSubmit()
	{
		// Only three matches count as correct; a single wrong pick brings up the sorry popup.
		if(isAnswer1 && isAnswer2 && isAnswer3)
		{
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		}
		else
		{
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
	}
	
	IEnumerator CorrectSuccess()
	{
		// The same SuccessImage object serves both outcomes; only its sprite name changes.
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		
		// The image is active but waits half a second before MoveIn and the sound.
		// ExitSuccessImage then moves it out 3 seconds later, so about 3.5 seconds after submit.
		yield return new WaitForSeconds(0.5f);	
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = correctSound;
		audio.Play();
		
		StartCoroutine(ExitSuccessImage());
	}
	IEnumerator ExitSuccessImage()
	{
		yield return new WaitForSeconds(3);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	IEnumerator Incorrect()
	{	
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);	
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		audio.clip = wrongSound;
		audio.Play();
		
		StartCoroutine(ExitFailImage());
	}
	IEnumerator ExitFailImage()
	{
		yield return new WaitForSeconds(3);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	
	public void OnButtonReveal()
	{
		// Any value other than 1 selects the second toggle, so a key of 0 or 3 would reveal choice
		// 2.
		if(isAnswer_num1 == 1)
		{
			button11.Set(true);
			button12.Set(false);
		}
		else{
			button11.Set(false);
			button12.Set(true);
		}
		
		if(isAnswer_num2 == 1)
		{
			button21.Set(true);
			button22.Set(false);
		}
		else{
			button21.Set(false);
			button22.Set(true);
		}
		
		if(isAnswer_num3 == 1)
		{
			button31.Set(true);
			button32.Set(false);
		}
		else{
			button31.Set(false);
			button32.Set(true);
		}
		
		// Disabling submit here keeps the revealed key from being submitted.
		submitButton.isEnabled = false;
	}
	
	public void OnButtonReset()
	{
		button11.Set(false);
		button12.Set(false);
		
		button21.Set(false);
		button22.Set(false);
		
		button31.Set(false);
		button32.Set(false);
		
		// With the answered flags cleared, submit stays disabled until all three questions are
		// picked again.
		Answer1 = false;
		Answer2 = false;
		Answer3 = false;
		
		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		submitButton.isEnabled = false;
	}
	
	public void OnButtonAnswer1_1()
	{
		// The enable check runs after this question is marked answered, so whichever handler
		// completes the set turns submit on. For example, picking Q1, then Q3, then Q2 enables it
		// on the Q2 call, and it stays on until reset or reveal.
		Answer1 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		// Cleared first so that switching from the right choice to the wrong one leaves isAnswer1
		// false. With isAnswer_num1 = 2, this handler always leaves it false.
		isAnswer1 = false;
		if(isAnswer_num1 == 1)
		{
			isAnswer1 = true;
		}

	}
	
	public void OnButtonAnswer1_2()
	{
		Answer1 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		isAnswer1 = false;
		if(isAnswer_num1 == 2)
		{
			isAnswer1 = true;
		}
	}
	
	public void OnButtonAnswer2_1()
	{
		Answer2 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
	if(isAnswer_num2 == 1)
		{
			isAnswer2 = true;
		}
	}
	
	public void OnButtonAnswer2_2()
	{
		Answer2 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		isAnswer2 = false;
		if(isAnswer_num2 == 2)
		{
			isAnswer2 = true;
		}
	}
	
	public void OnButtonAnswer3_1()
	{
		Answer3 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		isAnswer3 = false;
		if(isAnswer_num3 == 1)
		{
			isAnswer3 = true;
		}
	}
	public void OnButtonAnswer3_2()
	{
		Answer3 = true;
		if(Answer1 && Answer2 && Answer3)
		{
			submitButton.isEnabled = true;
		}
		isAnswer3 = false;
		if(isAnswer_num3 == 2)
		{
			isAnswer3 = true;
		}
	}
	
	public void OnButtonSound1(){
		// Assigning the clip and then calling Play restarts playback with this question's audio.
		audio.clip = audioclip_01;
		audio.Play();
	}
	public void OnButtonSound2(){
		audio.clip = audioclip_02;
		audio.Play();
	}
	public void OnButtonSound3(){
		audio.clip = audioclip_03;
		audio.Play();
	}
}
