/*
 * Runs a four-blank quiz activity built on NGUI widgets. Each input callback compares its label's
 * text with one fixed letter, in either case, records whether that blank is correct, and marks the
 * blank as answered. Submit is enabled only once all four blanks have reported. Submitting starts
 * either the correct popup or the sorry popup; both show the popup, stop the narration, play a
 * feedback sound and slide the popup out again. One AudioSource serves both the narration toggle
 * and the feedback sounds.
 */
using UnityEngine;
using System.Collections;

public class Activity_3403 : MonoBehaviour {

	/// <summary>
	/// Fetched in Start and shared by narration and feedback, so playing one replaces the other's
	/// clip.
	/// </summary>
	AudioSource audio;

	public AudioClip wrongSound;
	public AudioClip correctSound;
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;

	/// <summary>
	/// Set by the input callbacks; submit counts as a success only when all four are true.
	/// </summary>
	bool isCorrect1, isCorrect2, isCorrect3, isCorrect4;
	public UIButton button_submit;
	public UIButton button_reveal;
	
	/// <summary>
	/// A blank counts as answered once its callback has run, even if its text is wrong or empty.
	/// </summary>
	bool isAnswer1, isAnswer2, isAnswer3, isAnswer4;
	public GameObject showAnswer;
	public UILabel inputAnswer1, inputAnswer2, inputAnswer3, inputAnswer4;

	bool isPlay;
	public UIButton AudioPlayPause;
	public AudioClip audioClip;

	/// <summary>
	/// Clearing the sprite and moving the popup out makes the activity start with no popup visible.
	/// </summary>
	void Awake(){
		SuccessImage.GetComponent<UISprite>().spriteName = "";

		if(this.enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
		}
		
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	
	void Start () {
		audio = GetComponent<AudioSource> ();

		// This stays off until every one of the four input callbacks has run once.
		button_submit.isEnabled = false;

		// Disable Answer Key
		showAnswer.SetActive (false);

		// Reset input answers
		inputAnswer1.text = "";
		inputAnswer2.text = "";
		inputAnswer3.text = "";
		inputAnswer4.text = "";
	}

	public void OnButtonSubmit(){
		if(isCorrect1 && isCorrect2 && isCorrect3 && isCorrect4){
			Debug.Log("Correct");
			StartCoroutine (CorrectSuccess());
			
		}else{
			StartCoroutine (Incorrect());
			Debug.Log("try again !!!!!!");
		}

		// Both buttons stay off after any submission; only OnButtonReset turns reveal back on, and
		// submit returns after all four inputs report again.
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;
	}

	/// <summary>
	/// Timeline: the sprite is set at 0 s, the popup slides in at 0.5 s and slides out at 3.5 s.
	/// </summary>
	IEnumerator CorrectSuccess(){
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		// Stopping first also resets isPlay and the play icon, since the clip is about to change.
		OnButtonAudioStop ();
		audio.clip = correctSound;
		audio.Play ();
		
		StartCoroutine (ExitSuccessImage());
	}
	
	IEnumerator ExitSuccessImage(){
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
	}
	
	IEnumerator Incorrect(){
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		OnButtonAudioStop ();
		audio.clip = wrongSound;
		audio.Play ();
		
		StartCoroutine (ExitFailImage());
	}
	
	IEnumerator ExitFailImage(){
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// Reveal stays enabled here, so the key can be shown again after OnButtonReset hides it.
	/// </summary>
	public void OnButtonReveal(){
		// Active Answer
		showAnswer.SetActive (true);

		// Disable button submit
		button_submit.isEnabled = false;
	}

	public void OnButtonReset(){
		isCorrect1 = false;
		isCorrect2 = false;
		isCorrect3 = false;
		isCorrect4 = false;

		showAnswer.SetActive (false);
		
		// Reset input answers
		inputAnswer1.text = "";
		inputAnswer2.text = "";
		inputAnswer3.text = "";
		inputAnswer4.text = "";
		
		button_submit.isEnabled = false;
		button_reveal.isEnabled = true;

		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		isAnswer4 = false;
	}

	public void OnButtonInput1(){
		// Only an exact match counts, so " d" or "dd" is marked wrong.
		if(inputAnswer1.text == "d" || inputAnswer1.text == "D"){
			isCorrect1 = true;
		}else{
			isCorrect1 = false;
		}

		isAnswer1 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4){
			button_submit.isEnabled = true;
		}
	}

	public void OnButtonInput2(){
		if(inputAnswer2.text == "a" || inputAnswer2.text == "A"){
			isCorrect2 = true;
		}else{
			isCorrect2 = false;
		}

		isAnswer2 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4){
			button_submit.isEnabled = true;
		}
	}

	public void OnButtonInput3(){
		if(inputAnswer3.text == "b" || inputAnswer3.text == "B"){
			isCorrect3 = true;
		}else{
			isCorrect3 = false;
		}

		isAnswer3 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4){
			button_submit.isEnabled = true;
		}

		Debug.Log("isAnswer1 : " + isCorrect1 + ", isAnswer2 : " + isCorrect2 + ", isAnswer3 : " + isCorrect3);
	}

	public void OnButtonInput4(){
		if(inputAnswer4.text == "c" || inputAnswer4.text == "C"){
			isCorrect4 = true;
		}else{
			isCorrect4 = false;
		}

		isAnswer4 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4){
			button_submit.isEnabled = true;
		}
	}

	public void OnButtonAudioStop(){
		audio.Stop ();
		
		// Resetting isPlay means the next toggle press calls Play rather than Pause.
		isPlay = false;
		
		AudioPlayPause.normalSprite = "playbar_icon_play";
		AudioPlayPause.hoverSprite = "playbar_icon_play";
		AudioPlayPause.pressedSprite = "playbar_icon_play";
	}
	
	public void OnButtonPlayPause(){
		// The clip is assigned again on every press because the feedback sounds may have replaced
		// it.
		audio.clip = audioClip;
		if(!isPlay){
			isPlay = true;
			
			audio.Play ();
			AudioPlayPause.normalSprite = "playbar_icon_pause";
			AudioPlayPause.hoverSprite = "playbar_icon_pause";
			AudioPlayPause.pressedSprite = "playbar_icon_pause";
		}else{
			isPlay = false;
			
			audio.Pause ();
			AudioPlayPause.normalSprite = "playbar_icon_play";
			AudioPlayPause.hoverSprite = "playbar_icon_play";
			AudioPlayPause.pressedSprite = "playbar_icon_play";
		}
	}
}
