/*
 * Checks two typed answers against answerString1 and answerString2, which are set in the
 * inspector. OnInput enables submit once both labels hold text, OnButtonSubmit shows a correct or
 * sorry popup, and reveal and reset fill or clear the labels and turn submit off.
 */
using UnityEngine;
using System.Collections;

public class Activity_0604_CheckAnswer_2Q : MonoBehaviour {
	private AudioSource audio;
	public AudioClip correctSound;//正確音效
	public AudioClip wrongSound;//錯誤音效
	

	
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	
	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;
	
	public UILabel answer1;
	public UILabel answer2;
	public string answerString1;
	public string answerString2;
	
	void Awake(){
		if(enabled==true){			
			GUIAnimSystemNGUI.Instance.m_AutoAnimation=false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed=5.0f;
		}	
		SuccessImage.SetActive(false);
		StartCoroutine(ExitSuccessImageIntro());
	}
	/// <summary>
	/// One second after start, moves the popup out and reactivates it so later MoveIn calls animate
	/// it into view.
	/// </summary>
	IEnumerator ExitSuccessImageIntro(){
		yield return new WaitForSeconds(1);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
		SuccessImage.SetActive(true);
	}
	
	void Start () {
		audio=GetComponent<AudioSource>();
		submitButton.isEnabled = false;
		answer1.text=string.Empty;
		answer2.text=string.Empty;
	}
	
	/// <summary>
	/// Only enables submit; clearing a label afterwards does not turn it back off here.
	/// </summary>
	public void OnInput(){
		if (answer1.text != string.Empty && answer2.text != string.Empty) {
			submitButton.isEnabled=true;
		}
	}
	
	public void OnButtonSubmit(){
		// Exact string comparison, so a difference in case or an extra space counts as wrong.
		if (answer1.text == answerString1 && answer2.text==answerString2) {
			Debug.Log("Correct");
			StartCoroutine (CorrectSuccess());
		}
		else {
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
	}
	
	IEnumerator CorrectSuccess(){
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip=correctSound;
		audio.Play();
		StartCoroutine(ExitSuccessImage());
	}	
	IEnumerator ExitSuccessImage(){
		yield return new WaitForSeconds(3);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
	}	
	
	/// <summary>
	/// Same sequence as CorrectSuccess: sorry sprite, a 0.5 s wait, move in with the wrong sound,
	/// and move out after a further 3 s.
	/// </summary>
	IEnumerator Incorrect(){
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip=wrongSound;
		audio.Play();
		StartCoroutine(ExitFailImage());
	}	
	IEnumerator ExitFailImage(){
		yield return new WaitForSeconds(3);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
	}
	
	public void OnButtonReveal(){
		answer1.text = answerString1;
		answer2.text = answerString2;
		submitButton.isEnabled=false;
	}
	
	public void OnButtonReset(){
		answer1.text = string.Empty;
		answer2.text = string.Empty;
		submitButton.isEnabled=false;
	}
}
