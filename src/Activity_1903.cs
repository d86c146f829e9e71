/*
 * Runs a three-pair matching activity. A tap on one of the three left dots stores its number in
 * PlayerPrefs under "num" and arms the right-hand dots. The next tap on a right dot finishes that
 * left dot's line there, locks both ends and records whether the two numbers match. Every
 * connection raises answerCount, and the third one enables submit. Submitting shows a correct or
 * sorry popup with a sound, then calls OnButtonReveal, which draws the answer lines and paints
 * every dot red; OnButtonReset clears the shared flags, sprites and lines for a new try.
 */
using UnityEngine;
using System.Collections;

public class Activity_1903 : MonoBehaviour
{
	/// <summary>
	/// Fetched in Start and shared by the feedback sounds and the three narration buttons, so each
	/// new clip cuts off whatever the source is playing.
	/// </summary>
	private AudioSource audio ;
	public AudioClip wrongSound;
	public AudioClip correctSound;

	public GEAnimNGUI SuccessImageAni;
	/// <summary>
	/// One popup serves both outcomes: CorrectSuccess and Incorrect swap its sprite before
	/// animating it in.
	/// </summary>
	public GameObject SuccessImage  ;
	private bool isSuccess = false;

	/// <summary>
	/// 記錄鈕位的連線
	/// </summary>
	public LineRenderer line1  ;
	public LineRenderer line2  ;
	public LineRenderer line3  ;
	/// <summary>
	/// line5 to line7 hold the answer lines drawn by OnButtonReveal, each from a left dot to its
	/// same-numbered right dot; line1 to line3 carry the learner's own connections.
	/// </summary>
	public LineRenderer line5  ;
	public LineRenderer line6  ;
	public LineRenderer line7  ;
	/// <summary>
	/// 記錄Button
	/// </summary>
	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	/// <summary>
	/// These are the right-hand targets; the correct pairing joins each buttonN with buttonN_1.
	/// </summary>
	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button3_1;

	/// <summary>
	/// 記錄對錯
	/// </summary>
	private bool isCorrect1 = false;
	/// <summary>
	/// isCorrect1 to isCorrect3 each belong to one target buttonN_1 and are set only in
	/// OnButtonN_1, true when the armed left dot was number N. Example: left dot 2 then target 1
	/// sets isCorrect1 false.
	/// </summary>
	private bool isCorrect2 = false;
	private bool isCorrect3 = false;

	/// <summary>
	/// 定義是否可以被點選
	/// </summary>
	private bool isCanTouch = false;

	/// <summary>
	/// 判定是否已經連線
	/// </summary>
	private bool isButton1 = false;
	/// <summary>
	/// isButtonN marks left dot N as already linked, which stops later taps on other left dots from
	/// changing its sprite.
	/// </summary>
	private bool isButton2 = false;
	private bool isButton3 = false;




	
	/// <summary>
	/// 定義按鈕
	/// </summary>
	public UIButton button_submit ;
	public UIButton button_reveal  ;

	/// <summary>
	/// 定義紀錄鈕數量
	/// </summary>
	private int answerCount = 0;

	
	
	// awake loading para init
	private void Awake() 
	{
		// Clearing the sprite name leaves the popup with no picture until a result sets one.
		SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;
		if (this.enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false ;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f ;
		}
		// The popup is hidden now, and after a one-second wait it is moved out with MoveOut and
		// set active again.
		SuccessImage.SetActive(false);
		StartCoroutine(ExitSuccessImageIntro());
	}



	/// <summary>
	///圖層退場動作
	/// </summary>
	/// <returns>The exit success image intro.</returns>
	IEnumerator ExitSuccessImageIntro()
	{
		yield return new WaitForSeconds(1f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
		SuccessImage.SetActive(true);
	}


	void Start () 
	{	
		audio = GetComponent<AudioSource> ();
		// Submit stays disabled until the third connection in a right-dot handler enables it.
		button_submit.isEnabled = false;
	}
	

	/// <summary>
	/// 按下送出按鈕
	/// </summary>
	public void OnButtonSubmit()
	{
		// Passes only if every target received its own-numbered left dot; one wrong pairing shows
		// the sorry popup.
		if (isCorrect1 && isCorrect2 && isCorrect3)
		{
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		}
		else
		{
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}

		// Both buttons are locked and the answer lines are drawn straight away, so a new attempt
		// has to go through OnButtonReset.
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;

		OnButtonReveal();

	}


	/// <summary>
	///正確動作
	/// </summary>
	IEnumerator CorrectSuccess()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		// The half-second wait comes between activating the popup and animating it in with the
		// sound; ExitSuccessImage moves it out 3 seconds later, about 3.5 seconds after submit.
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
		// Same timing as CorrectSuccess, with the sorry sprite and wrongSound.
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
		// Answer lines are placed at z -15 while the learner's lines use -10, so the two sets sit
		// at different depths.
		line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -15));
		line5.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15));

		line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -15));
		line6.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15));

		line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -15));
		line7.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15));

		//改顏色，禁止點選
		button1.normalSprite = "dot_red";
		button1.hoverSprite = "dot_red";
		button1.pressedSprite = "dot_red";

		button1_1.normalSprite = "dot_red";
		button1_1.hoverSprite = "dot_red";
		button1_1.pressedSprite = "dot_red";

		button2.normalSprite = "dot_red";
		button2.hoverSprite = "dot_red";
		button2.pressedSprite = "dot_red";

		button2_1.normalSprite = "dot_red";
		button2_1.hoverSprite = "dot_red";
		button2_1.pressedSprite = "dot_red";

		button3.normalSprite = "dot_red";
		button3.hoverSprite = "dot_red";
		button3.pressedSprite = "dot_red";

		button3_1.normalSprite = "dot_red";
		button3_1.hoverSprite = "dot_red";
		button3_1.pressedSprite = "dot_red";

		// Only the left dots are disabled; the right dots stay enabled but do nothing, because
		// isCanTouch is cleared and OnButtonN_1 returns early without it.
		button1.enabled = false;
		button2.enabled = false;
		button3.enabled = false;
		isCanTouch = false;

		button_submit.isEnabled = false;

	}


	/// <summary>
	/// 按下重設按鈕
	/// </summary>
	public void OnButtonReset()
	{
		// Clearing every flag the handlers set means no left dot is armed, linked or counted as
		// correct.
		isCanTouch = false;
		isCorrect1 = false;
		isCorrect2 = false;
		isCorrect3 = false;

		isButton1 = false;
		button1.normalSprite = "dot";
		button1.hoverSprite = "dot";
		button1.pressedSprite = "dot";

		button1_1.normalSprite = "dot";
		button1_1.hoverSprite = "dot";
		button1_1.pressedSprite = "dot";

		isButton2 = false;
		button2.normalSprite = "dot";
		button2.hoverSprite = "dot";
		button2.pressedSprite = "dot";

		button2_1.normalSprite = "dot";
		button2_1.hoverSprite = "dot";
		button2_1.pressedSprite = "dot";

		isButton3 = false;
		button3.normalSprite = "dot";
		button3.hoverSprite = "dot";
		button3.pressedSprite = "dot";

		button3_1.normalSprite = "dot";
		button3_1.hoverSprite = "dot";
		button3_1.pressedSprite = "dot";


		// All six dots are re-enabled because connecting disables both ends and reveal disables
		// the left ones.
		button1.enabled = true;
		button2.enabled = true;
		button3.enabled = true;
		button1_1.enabled = true;
		button2_1.enabled = true;
		button3_1.enabled = true;

		line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));


		line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line5.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line6.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line7.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

		button_submit.isEnabled = false;
		button_reveal.isEnabled = true;

		// With the count back at zero, three new connections are needed before submit is enabled
		// again.
		answerCount = 0;
	}


	/// <summary>
	/// 按下按鈕1
	/// </summary>
	public void OnButton1()
	{
		// Arms the right dots; the next right-dot tap reads the number stored under "num" to know
		// which line to finish.
		isCanTouch = true;

		// PlayerPrefs acts as the shared slot for the chosen left dot, and a later tap on another
		// left dot overwrites it, so the last one tapped is the one connected.
		PlayerPrefs.SetInt("num", 1);
		//滑鼠拉線
		line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		// The end point sits 0.02 above the start, leaving a short stub until a right dot sets the
		// real end.
		line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y + 0.02f, -10));
		
		Debug.Log("OnButton1 ");

		//判斷是否有连线，确定button颜色
		if (!isButton1)
		{
			button1.normalSprite = "dot_blue";
			button1.hoverSprite = "dot_blue";
			button1.pressedSprite = "dot_blue";
		}
		//確認其餘顏色
		if (!isButton2)
		{
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}

		if (!isButton3)
		{
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
	}

	
	/// <summary>
	/// 按下按鈕2
	/// </summary>
	public void OnButton2()
	{
		// Same steps as OnButton1, for left dot 2 and line2.
		isCanTouch = true;
		PlayerPrefs.SetInt("num", 2);

		//滑鼠拉線
		line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10));		

		//判斷是否有连線，确定button颜色
		if (!isButton1)
		{
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}

		if (!isButton2)
		{
			button2.normalSprite = "dot_blue";
			button2.hoverSprite = "dot_blue";
			button2.pressedSprite = "dot_blue";
		}
		
		if (!isButton3)
		{
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
		
	}

	/// <summary>
	/// 按下按鈕3
	/// </summary>
	public void OnButton3()
	{
		// Same steps as OnButton1, for left dot 3 and line3.
		isCanTouch = true;
		PlayerPrefs.SetInt("num", 3);

		//滑鼠拉線
		line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10));
		
		//判斷是否有连線，确定button颜色
		if (!isButton1)
		{
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		
		if (!isButton2)
		{
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
		
		if (!isButton3)
		{
			button3.normalSprite = "dot_blue";
			button3.hoverSprite = "dot_blue";
			button3.pressedSprite = "dot_blue";
		}
	}



	/// <summary>
	/// 按下按鈕1上方的按鈕
	/// </summary>
	public void OnButton1_1()
	{
		// Without an armed left dot the tap is ignored; the flag is cleared below, so a second
		// right tap needs a new left choice.
		if (!isCanTouch)
		{
			return ;
		}
		button1_1.enabled = false;

		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		// The count rises before the switch, so a "num" value outside 1 to 3 still counts as a
		// connection without drawing a line. Three pairings take it 0, 1, 2, 3 and enable submit.
		answerCount++;
		if (answerCount == 3)
		{
			button_submit.isEnabled = true;
		}

		//抓取未知btn 的值 牽對的先
		int num = PlayerPrefs.GetInt("num");
		// The armed left dot's line ends on this target. Case 1 is the matching pair; the others
		// set isCorrect1 false, and every case marks that left dot linked and disables it.
		switch (num)
		{
			case 1:
				//滑鼠拉線
				line1.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
				
				isCorrect1 = true;
				isButton1 = true;

				button1.enabled = false;
				
				break;

			case 2:
				//滑鼠拉線
				line2.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
				
				isCorrect1 = false;
				
				isButton2 = true;
				button2.enabled = false;

				break;

			case 3:
				//滑鼠拉線
				line3.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));

				isCorrect1 = false;
				isButton3 = true;
				button3.enabled = false;

				break;

			default:
				break;
		}

		Debug.Log("OnButton1_1  +  " + num + " num   =>  " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);

	}


	/// <summary>
	/// 按下按鈕2上方的按鈕
	/// </summary>
	public void OnButton2_1()
	{
		if (!isCanTouch)
		{
			return ;
		}
		button2_1.enabled = false;
		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		answerCount ++;
		if (answerCount == 3)
		{
			button_submit.isEnabled = true;
		}

		//抓取未知btn 的值 2對的
		int num = PlayerPrefs.GetInt("num");

		// Mirrors OnButton1_1; only case 2 is a correct pairing for this target.
		switch (num)
		{
			case 1:

				//滑鼠拉線
				line1.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));

				isCorrect2 = false;

				isButton1 = true;
				button1.enabled = false;

				break;
				
			case 2:

				//滑鼠拉線
				line2.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));

				isCorrect2 = true;

				isButton2 = true;
				button2.enabled = false;
				
				
				break;
				
			case 3:
				
				
				//滑鼠拉線
				line3.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
				
				isCorrect2 = false;

				isButton3 = true;
				button3.enabled = false;
				break;
				
			default:
				break;
		}

		Debug.Log("OnButton2_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
	}


	/// <summary>
	/// 按下按鈕3上方的按鈕
	/// </summary>
	public void OnButton3_1()
	{
		if (!isCanTouch)
		{
			return ;
		}
		button3_1.enabled = false;

		button3_1.normalSprite = "dot_blue";
		button3_1.hoverSprite = "dot_blue";
		button3_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		answerCount ++;
		if (answerCount == 3)
		{
			button_submit.isEnabled = true;
		}
		//抓取未知btn 的值 23對的
		switch (PlayerPrefs.GetInt("num"))
		{
			case 1:
				
				//滑鼠拉線
				line1.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));

				isCorrect3 = false;

				isButton1 = true;
				button1.enabled = false;
				break;
				
			case 2:
				
				//滑鼠拉線
				line2.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
				
				isCorrect3 = false;
				
				isButton2 = true;
				button2.enabled = false;
				
				break;
				
			case 3:
				
				//滑鼠拉線
				line3.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));

				isCorrect3 = true;

				isButton3 = true;
				button3.enabled = false;
				break;
				
			default:
				break;
		}
	Debug.Log("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);

	}






	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	/// <summary>
	/// Each narration button swaps the shared source's clip and plays it from the start.
	/// </summary>
	public void OnButtonSound01()
	{
		audio.clip = audioclip_01;
		audio.Play();
	}

	public void OnButtonSound02()
	{
		audio.clip = audioclip_02;
		audio.Play();
	}

	public void OnButtonSound03()
	{
		audio.clip = audioclip_03;
		audio.Play();
	}
}
