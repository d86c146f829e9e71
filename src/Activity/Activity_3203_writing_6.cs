/*
 * Runs a six-blank writing exercise: each label must exactly match its configured answer string,
 * and the shared SuccessImage pop-up shows the verdict. Awake switches the GUI animation system to
 * manual at speed 5, hides the pop-up, and after one second animates it off-screen before showing
 * it. Start clears all six labels and disables Submit. OnInput enables Submit once every label has
 * text. Submit, Reveal and Reset all act on the same six labels, and each result coroutine shows
 * the pop-up and moves it out again three seconds later.
 */
using UnityEngine;
using System.Collections;

public class Activity_3203_writing_6 : MonoBehaviour 
{
	/// <summary>
	/// Filled in Start from this object's AudioSource, so the result coroutines cannot play sound
	/// before Start has run.
	/// </summary>
	private AudioSource audio;
	public AudioClip correctSound;
	public AudioClip wrongSound;
	
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	
	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;
	
	public UILabel answer1;
	public UILabel answer2;
	public UILabel answer3;
	public UILabel answer4;
	public UILabel answer5;
	public UILabel answer6;
	
	/// <summary>
	/// Submit compares these with the label text using exact, case-sensitive string equality, so
	/// "Cat" and "cat" do not match.
	/// </summary>
	public string answerString1 = string.Empty;
	public string answerString2 = string.Empty;
	public string answerString3 = string.Empty;
	public string answerString4 = string.Empty;
	public string answerString5 = string.Empty;
	public string answerString6 = string.Empty;
	
	void Awake()
	{
		
		if(this.enabled)
		{
			//now you can disable animation automatic and do it manual
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			//setting speed in general anim system
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
		}
		
		// Hidden first so it does not flash on screen before the intro coroutine has moved it
		// away.
		SuccessImage.SetActive(false);
		
		StartCoroutine(ExitSuccessImageIntro());
	
	}
	
	/// <summary>
	/// Waits one second, animates the pop-up off-screen, then reactivates it so later MoveIn calls
	/// have an active object to animate.
	/// </summary>
	IEnumerator ExitSuccessImageIntro()
	{	
		yield return new WaitForSeconds(1.0f);
    	SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);		
		SuccessImage.SetActive(true);
		
	}

	// Use this for initialization
	void Start () 
	{
		audio = GetComponent<AudioSource>();
		
		// Submit stays off until OnInput finds all six labels non-empty.
		submitButton.isEnabled = false;
		
		answer1.text = string.Empty;
		answer2.text = string.Empty;
		answer3.text = string.Empty;
		answer4.text = string.Empty;
		answer5.text = string.Empty;
		answer6.text = string.Empty;
	}
	

	
	public void OnInput()
	{
		// If five labels hold text and answer6 is still "", the condition fails and Submit stays
		// disabled; this method only ever turns it on.
		if(answer1.text != string.Empty
		   && answer2.text != string.Empty
		   && answer3.text != string.Empty
		   && answer4.text != string.Empty
		   && answer5.text != string.Empty
		   && answer6.text != string.Empty)
		{
			submitButton.isEnabled = true;
		}
	}
	
	public void OnButtonSubmit()
	{
		// Success needs all six matches; a single mismatch, for example answer4, sends the whole
		// attempt to Incorrect.
		if(answer1.text == answerString1
		   && answer2.text == answerString2
		   && answer3.text == answerString3
		   && answer4.text == answerString4
		   && answer5.text == answerString5
		   && answer6.text == answerString6)
		{
			Debug.Log("Correct");
			
			StartCoroutine(CorrectSuccess());
			
			return;
		}
		else
		{
			StartCoroutine(Incorrect());

			Debug.Log("try again !!!!!!");
			
			return;
		}
	}
	
	/// <summary>
	/// Swaps in the correct sprite and activates the pop-up, then waits half a second before
	/// sliding it in with the sound. ExitSuccessImage removes it three seconds later.
	/// </summary>
	IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);	

		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip = correctSound;
		audio.Play();

		StartCoroutine(ExitSuccessImage());
		
	}

	IEnumerator ExitSuccessImage()
	{		
		yield return new WaitForSeconds(3.0f);
    	SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);		
	}
	
	IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);	

		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip = wrongSound;
		audio.Play();
		
		StartCoroutine(ExitFailImage());
	}
	
	IEnumerator ExitFailImage()
	{		
		yield return new WaitForSeconds(3.0f);
    	SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);		
	}	
	
	/// <summary>
	/// Fills every label with its expected string and turns Submit off, so a revealed answer cannot
	/// be submitted.
	/// </summary>
	public void OnButtonReveal()
	{
		answer1.text = answerString1;
		answer2.text = answerString2;
		answer3.text = answerString3;
		answer4.text = answerString4;
		answer5.text = answerString5;
		answer6.text = answerString6;
		
		submitButton.isEnabled = false;
	}
	
	/// <summary>
	/// Clears all six labels and disables Submit; OnInput re-enables it once all six are filled
	/// again.
	/// </summary>
	public void OnButtonReset()
	{		
		answer1.text = string.Empty;
		answer2.text = string.Empty;
		answer3.text = string.Empty;
		answer4.text = string.Empty;
		answer5.text = string.Empty;
		answer6.text = string.Empty;
		
		submitButton.isEnabled = false;
	}
}
