/*
 * Runs a four-blank fill-in activity. OnInput enables submit once all four labels hold text, and
 * OnButtonSubmit compares them with fixed strings, then plays the correct or sorry popup with its
 * sound. OnButtonReveal writes the expected strings in and OnButtonReset clears them; both disable
 * submit until OnInput enables it again.
 */
using UnityEngine;
using System.Collections;

public class Activity_1904 : MonoBehaviour {

	private AudioSource audio ;
	public AudioClip correctSound;
	public AudioClip wrongSound;

	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage  ;

	//定義按鈕
	public UIButton submitButton ;
	public UIButton revealButton  ;
	public UIButton resetButton  ;

	//輸入的文字
	public UILabel answer1;
	public UILabel answer2;
	public UILabel answer3;
	public UILabel answer4;
	

	private void Awake() 
	{
		if (this.enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false ;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f ;
		}
		SuccessImage.SetActive(false);
		// The popup is hidden and moved out at once, with no delay.
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
	}
	

	void Start () 
	{
		audio = GetComponent<AudioSource> ();
		submitButton.isEnabled = false;
	}


	// 判斷輸入欄位是否均有輸入
	public void OnInput()
	{
		// This only turns submit on; emptying a label afterwards leaves it enabled until reveal or
		// reset.
		if (answer1.text != string.Empty && answer2.text != string.Empty && answer3.text != string.Empty && answer4.text != string.Empty)
		{
			submitButton.isEnabled = true;
		}
	}

	/// <summary>
	/// 按下送出按鈕
	/// </summary>
	public void OnButtonSubmit()
	{
		// Exact string comparison, so extra spaces or text such as "04" count as wrong. Submit
		// stays enabled, so each press checks again and shows a popup.
		if (answer1.text == "4" && answer2.text == "2" && answer3.text == "3" && answer4.text == "5")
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


	/// <summary>
	///正確動作
	/// </summary>
	IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		// The popup appears after half a second and ExitSuccessImage moves it out 3 seconds later.
		yield return new WaitForSeconds(.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip = correctSound;
		audio.Play();
		StartCoroutine(ExitSuccessImage());
	}
	

	IEnumerator ExitSuccessImage()
	{
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
	}


	/// <summary>
	///錯誤動作
	/// </summary>
	IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
		audio.clip = wrongSound;
		audio.Play();
		StartCoroutine(ExitFailImage());
	}
	
	
	IEnumerator ExitFailImage()
	{
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
	}


	/// <summary>
	/// 按下解答按鈕
	/// </summary>
	public void OnButtonReveal()
	{
		answer1.text = "4";
		answer2.text = "2";
		answer3.text = "3";
		answer4.text = "5";

		// Submit stays disabled after the fill until OnInput enables it again.
		submitButton.isEnabled = false;
	}

	/// <summary>
	/// 按下重設按鈕
	/// </summary>
	public void OnButtonReset()
	{
		answer1.text = string.Empty;
		answer2.text = string.Empty;
		answer3.text = string.Empty;
		answer4.text = string.Empty;

		submitButton.isEnabled = false;
	}
}
