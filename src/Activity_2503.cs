/*
 * Runs a three-question letter quiz with a narration player. Each OnButtonInputN handler grades
 * its label against one fixed letter and marks that question answered, and once all three handlers
 * have run, Submit is enabled. Submit starts a coroutine that swaps the SuccessImage sprite, waits
 * 0.5 s, slides it in with a right or wrong sound, then slides it out 3 s later. Reset clears
 * answers and flags, and the play/pause button toggles audioclip_01 while keeping its icon in
 * step.
 */
using UnityEngine;
using System.Collections;

public class Activity_2503 : MonoBehaviour {

	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	private AudioSource audio;

	public AudioClip wrongSound;
	public AudioClip correctSound;

	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;

	/// <summary>
	/// Per-question grades, set by the matching OnButtonInput handler and read together by
	/// OnButtonSubmit.
	/// </summary>
	private bool isCorrect1 = false;
	private bool isCorrect2 = false;
	private bool isCorrect3 = false;

	public UIButton button_submit;
	public UIButton button_reveal;

	/// <summary>
	/// Per-question answered flags: Submit opens only when all three are true, and only
	/// OnButtonReset sets them back to false.
	/// </summary>
	private bool isAnswer1 = false;
	private bool isAnswer2 = false;
	private bool isAnswer3 = false;

	public GameObject showAnswer;
	public UILabel inputAnswer1;
	public UILabel inputAnswer2;
	public UILabel inputAnswer3;

	private bool isPlay = false;
	public UIButton AudioPlayPause;

	void Awake() {
		// Clearing the sprite and sliding the popup out here makes it start hidden; the global
		// animation settings are only changed while this component is enabled.
		SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;
		
		if(enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
		}
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		
		// Submit stays disabled until every input handler has run at least once.
		button_submit.isEnabled = false;

		showAnswer.SetActive(false);

		inputAnswer1.text = string.Empty;
		inputAnswer2.text = string.Empty;
		inputAnswer3.text = string.Empty;
	}

	public void OnButtonSubmit()
	{
		// All three answers must be right; a single wrong letter takes the Incorrect path.
		if(isCorrect1 && isCorrect2 && isCorrect3)
		{
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());

		}
		else
		{
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}

		// Both buttons lock after any submission; OnButtonReset re-enables Reveal but leaves
		// Submit off until all three inputs are answered again.
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;

	}

	IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		// The sprite was set before the half-second wait. OnButtonAudioStop also resets the
		// play/pause icon before the result sound replaces the clip.
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		OnButtonAudioStop();
		audio.clip = correctSound;
		audio.Play();
		
		StartCoroutine(ExitSuccessImage());
	}

	IEnumerator ExitSuccessImage()
	{		
		// Slides the popup back out 3 s after it slid in, about 3.5 s after Submit.
		yield return new WaitForSeconds(3.0f);
		
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		OnButtonAudioStop();
		audio.clip = wrongSound;
		audio.Play();
		
		StartCoroutine(ExitFailImage());
	}

	IEnumerator ExitFailImage()
	{		
		yield return new WaitForSeconds(3.0f);
		
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	public void OnButtonReveal()
	{
		showAnswer.SetActive(true);
		// Revealing blocks submission until the inputs are answered again, while Reveal itself
		// stays enabled.
		button_submit.isEnabled = false;
	}

	public void OnButtonReset()
	{

		isCorrect1 = false;
		isCorrect2 = false;
		isCorrect3 = false;

		showAnswer.SetActive(false);
		
		inputAnswer1.text = string.Empty;
		inputAnswer2.text = string.Empty;
		inputAnswer3.text = string.Empty;

		button_submit.isEnabled = false;
		button_reveal.isEnabled = true;

		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
	}

	public void OnButtonInput1()
	{
		// Exact match on one letter in either case: "c" or "C" grades true, while "c " or "cc"
		// grades false. Running the handler again regrades from the current label text.
		if(inputAnswer1.text == "c" || inputAnswer1.text == "C")
		{
			isCorrect1 = true;
		}
		else
		{
			isCorrect1 = false;
		}

		// The question counts as answered even when wrong, so Submit can open with wrong answers
		// in place.
		isAnswer1 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3)
			button_submit.isEnabled = true;
	}

	public void OnButtonInput2()
	{
		if(inputAnswer2.text == "b" || inputAnswer2.text == "B")
		{
			isCorrect2 = true;
		}
		else
		{
			isCorrect2 = false;
		}

		isAnswer2 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3)
			button_submit.isEnabled = true;
	}

	public void OnButtonInput3()
	{
		if(inputAnswer3.text == "a" || inputAnswer3.text == "A")
		{
			isCorrect3 = true;
		}
		else
		{
			isCorrect3 = false;
		}

		isAnswer3 = true;
		if(isAnswer1 && isAnswer2 && isAnswer3)
			button_submit.isEnabled = true;

		Debug.Log("isAnswer1 : " + isCorrect1 + ", isAnswer2 : " + isCorrect2 + ", isAnswer3 : " + isCorrect3);
	}

	public void OnButtonAudioStop()
	{
		// Stops rather than pauses, so the next Play starts the clip from the beginning.
		audio.Stop();

		isPlay = false;
		AudioPlayPause.normalSprite = "playbar_icon_play";
		AudioPlayPause.pressedSprite = "playbar_icon_play";
		AudioPlayPause.hoverSprite = "playbar_icon_play";
	}

	public void OnButtonPlayPause()
	{
		// The clip is reassigned on every press, so this button always controls audioclip_01 even
		// after a result sound has replaced the clip.
		audio.clip = audioclip_01;
		Debug.Log("isPlay");

		
		// isPlay flips on each press, and OnButtonAudioStop forces it back to false so the next
		// press plays.
		if(!isPlay)
		{

			isPlay = true;
			
			audio.Play ();
			
			AudioPlayPause.normalSprite = "playbar_icon_pause";
			AudioPlayPause.pressedSprite = "playbar_icon_pause";
			AudioPlayPause.hoverSprite = "playbar_icon_pause";
		}
		else
		{
			isPlay = false;
			
			audio.Pause ();
			
			AudioPlayPause.normalSprite = "playbar_icon_play";
			AudioPlayPause.pressedSprite = "playbar_icon_play";
			AudioPlayPause.hoverSprite = "playbar_icon_play";
		}
		
		
	}

}
