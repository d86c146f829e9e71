/*
 * Runs a matching activity in which three left dots (button1–button3) are joined to three right
 * dots (button1_1–button3_1) by drawn lines, and a pair counts as right only when left dot N meets
 * right dot N. A left tap stores its index under the PlayerPrefs key "num" and arms isCanTouch.
 * The next right tap reads that key, stretches the left dot's line to itself and records
 * correctness for that right dot. After three links Submit is enabled; it shows a correct or sorry
 * popup and then calls OnButtonReveal, which draws the answer lines. OnButtonReset returns every
 * line, sprite, flag and count to the start state.
 */
using UnityEngine;
using System.Collections;

public class Activity_0403_script : MonoBehaviour {
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	private AudioSource audio;
	public AudioClip wrongSound;
	public AudioClip correctSound;

	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	private bool isSuccess;

	/// <summary>
	/// line1–line3 follow the player's links from button1–button3; line4–line6 draw the answer
	/// pairs on reveal.
	/// </summary>
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer line3;
	public LineRenderer line4;
	public LineRenderer line5;
	public LineRenderer line6;

	public UIButton button1;
	public UIButton button2;
	public UIButton button3;

	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button3_1;

	/// <summary>
	/// isCorrectN belongs to right dot N and holds whether the left dot last linked to it was left
	/// dot N.
	/// </summary>
	private bool isCorrect1 = false;
	private bool isCorrect2 = false;
	private bool isCorrect3 = false;
	private bool isCanTouch = false; // 첫 버튼을 누를시 약속 버튼이 아니면 터치불가능

	/// <summary>
	/// isButtonN is set once left dot N is linked, so the left-tap handlers stop recolouring it.
	/// </summary>
	private bool isButton1 = false;
	private bool isButton2 = false;
	private bool isButton3 = false;

	public UIButton button_submit;
	public UIButton button_reveal;

	/// <summary>
	/// Counts right-dot links since the last reset; reaching exactly 3 enables submit.
	/// </summary>
	private int answerCount = 0;

	void Awake ()
	{ 
		// The popup starts with no sprite; CorrectSuccess or Incorrect sets one before showing it.
		SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;

		// The shared GUIAnimSystemNGUI settings are changed only when this component is enabled.
		if( enabled == true )
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
		}
		// The popup is moved out at once so it stays hidden until a submit slides it in.
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	void Start () 
	{
		audio = GetComponent<AudioSource>();
		button_submit.isEnabled = false;

		// Clears the same item keys that Activity_0403 and Activity_0502 use; this script itself
		// reads only "num".
		PlayerPrefs.SetInt("isItem1", 0);
		PlayerPrefs.SetInt("isItem2", 0);
		PlayerPrefs.SetInt("isItem3", 0);

	}

	public void OnButtonSubmit()
	{
		// All three right dots must hold a correct link, e.g. links 1→1, 2→3, 3→2 leave isCorrect3
		// and isCorrect2 false and give the sorry popup.
		if( isCorrect1 == true && isCorrect2 == true && isCorrect3 == true )
		{ Debug.Log("Correct");
		    StartCoroutine(CorrectSuccess());
		}
		else
		{
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
	
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;

		// The answer lines are drawn at once, while the popup coroutine is still in its 0.5 second
		// wait.
		OnButtonReveal();
	}
	
	IEnumerator CorrectSuccess () 
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		
		// The popup is activated first and slides in after 0.5 seconds together with the sound;
		// ExitSuccessImage slides it out 3 seconds later, about 3.5 seconds after submit.
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
		audio.clip = correctSound;
		audio.Play();
		
		StartCoroutine(ExitSuccessImage());
	}

	IEnumerator ExitSuccessImage () 
	{
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// Same steps and timings as CorrectSuccess, with the sorry sprite and wrongSound.
	/// </summary>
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

	IEnumerator ExitFailImage () 
	{
		yield return new WaitForSeconds(3.0f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}


	public void OnButtonReveal ()
	{// 보여주기 버튼

		// Each answer line joins left dot N to right dot N at z -15, a different depth from the
		// -10 of the player's lines, which stay drawn.
		line4.SetPosition(0 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -15));
		line4.SetPosition(1 ,new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15));

		line5.SetPosition(0 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -15));
		line5.SetPosition(1 ,new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15));

		line6.SetPosition(0 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -15));
		line6.SetPosition(1 ,new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15));

		// All six dots turn red whatever the player linked.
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

		// Disabling the left dots stops new links from starting; the right dots are left as they
		// are.
		button1.enabled = false;
		button2.enabled = false;
		button3.enabled = false;

		button_submit.isEnabled = false;
		
	}

	public void OnButtonReset ()
	{// 다시 눌러요
		// Clearing isCanTouch also drops any pending left tap, so a right tap straight after reset
		// does nothing.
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

		button1.enabled = true;
		button2.enabled = true;
		button3.enabled = true;

		button1_1.enabled = true;
		button2_1.enabled = true;
		button3_1.enabled = true;

		// Each line is collapsed to zero length on its left dot, which hides it without turning
		// the renderer off; line4–line6 also move back from z -15 to -10.
		line1.SetPosition(0 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line1.SetPosition(1 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -10));

		line2.SetPosition(0 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line2.SetPosition(1 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		
		line3.SetPosition(0 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line3.SetPosition(1 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

		line4.SetPosition(0 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		line4.SetPosition(1 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		
		line5.SetPosition(0 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line5.SetPosition(1 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		
		line6.SetPosition(0 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line6.SetPosition(1 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

		button_submit.isEnabled = false;
		// Reveal becomes usable again, while submit waits for three new links.
		button_reveal.isEnabled = true;

		answerCount = 0;
	}


	public void OnButton1()
	{ isCanTouch = true;
		PlayerPrefs.SetInt("num", 1);

		line1.SetPosition(0 ,new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
		// The end sits 0.02 above the start, so the line shows as a short stub at the dot until a
		// right tap moves its end.
		line1.SetPosition(1 ,new Vector3(button1.transform.position.x, button1.transform.position.y + 0.02f, -10));
		Debug.Log("OnButton1 ");
		// The tapped dot turns blue and unlinked dots go back to plain, so only one pending choice
		// shows; linked dots keep their blue.
		if( !isButton1)	{ button1.normalSprite = "dot_blue";
							button1.hoverSprite = "dot_blue";
							button1.pressedSprite = "dot_blue"; 
		}
		if(!isButton2)	{ button2.normalSprite = "dot";
							button2.hoverSprite = "dot";
							button2.pressedSprite = "dot"; 
		}
		if(!isButton3) 	{ button3.normalSprite = "dot";
							button3.hoverSprite = "dot";
							button3.pressedSprite = "dot"; 
		}
	}

	/// <summary>
	/// Same steps as OnButton1 for left dot 2 and line2.
	/// </summary>
	public void OnButton2()
	{ isCanTouch = true;
		PlayerPrefs.SetInt("num", 2);

		line2.SetPosition(0 ,new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
		line2.SetPosition(1 ,new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10));
		if(!isButton1)	{ button1.normalSprite = "dot";
							button1.hoverSprite = "dot";
							button1.pressedSprite = "dot"; 
		}
		if( !isButton2) { button2.normalSprite = "dot_blue";
							button2.hoverSprite = "dot_blue";
							button2.pressedSprite = "dot_blue"; 
		}
		if(!isButton3)	{ button3.normalSprite = "dot";
							button3.hoverSprite = "dot";
							button3.pressedSprite = "dot"; 
		}
	}

	/// <summary>
	/// Same steps as OnButton1 for left dot 3 and line3.
	/// </summary>
	public void OnButton3()
	{ isCanTouch = true;
		PlayerPrefs.SetInt("num", 3);

		line3.SetPosition(0 ,new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
		line3.SetPosition(1 ,new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10));
		if(!isButton1)	{ button1.normalSprite = "dot";
							button1.hoverSprite = "dot";
							button1.pressedSprite = "dot"; 
		}
		if(!isButton2)	{ button2.normalSprite = "dot";
							button2.hoverSprite = "dot";
							button2.pressedSprite = "dot"; 
		}
		if(!isButton3)	{ button3.normalSprite = "dot_blue";
							button3.hoverSprite = "dot_blue";
							button3.pressedSprite = "dot_blue"; 
		}
	}

	public void OnButton1_1()
	{ if( isCanTouch == false )return;
		button1_1.enabled = false;
		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue"; 

		isCanTouch = false;
		answerCount++;

		// Submit is enabled on the third link whether or not the links are right, e.g. after 1→2,
		// 3→1 and 2→3.
		if(answerCount == 3 )
		{
			button_submit.isEnabled = true;

		}

		// The pending left dot comes back through PlayerPrefs; case N draws lineN to this dot,
		// marks left dot N used and disables it, and only case 1 counts as correct for this dot.
		int num = PlayerPrefs.GetInt("num");

		switch( num )
		{
		case 1:
			line1.SetPosition(1 ,new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = true;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition(1 ,new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = false;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition(1 ,new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = false;
			isButton3 = true;
			button3.enabled = false;
			break;
		}	
		Debug.Log("OnButton1_1  +  " + num + " num   =>  " +  isCorrect1  + " "+ isCorrect2 +"  " +  isCorrect3 );
	}

	/// <summary>
	/// Same flow as OnButton1_1 for right dot 2, which is correct only when "num" is 2.
	/// </summary>
	public void OnButton2_1()
	{ if( isCanTouch == false )return;
		button2_1.enabled = false;
		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";
		
		isCanTouch = false;
		answerCount++;

		if(answerCount == 3 )
		{
			button_submit.isEnabled = true;

		}

		int num = PlayerPrefs.GetInt("num");
		
		switch( num )
		{
		case 1:
			line1.SetPosition(1 ,new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
			isCorrect2 = false;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition(1 ,new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
			isCorrect2 = true;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition(1 ,new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
			isCorrect2 = false;
			isButton3 = true;
			button3.enabled = false;
			break;
		}	
		Debug.Log("OnButton2_1  + " +  isCorrect1  + " "+ isCorrect2 +"  " +  isCorrect3 );
	}

	/// <summary>
	/// Same flow for right dot 3, correct only when "num" is 3.
	/// </summary>
	public void OnButton3_1()
	{ if( isCanTouch == false )return;
		button3_1.enabled = false;
		button3_1.normalSprite = "dot_blue";
		button3_1.hoverSprite = "dot_blue";
		button3_1.pressedSprite = "dot_blue";
		
		isCanTouch = false;
		answerCount++;
		if(answerCount == 3 )
		{
			button_submit.isEnabled = true;
			
		}

		int num = PlayerPrefs.GetInt("num");
		
		switch( num )
		{
		case 1:
			line1.SetPosition(1 ,new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = false;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition(1 ,new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = false;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition(1 ,new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = true;
			isButton3 = true;
			button3.enabled = false;
			break;
		}			
		Debug.Log("OnButton3_1  + " +  isCorrect1  + " "+ isCorrect2 +"  " +  isCorrect3 );
	}

	/// <summary>
	/// Each sound handler replaces whatever clip is playing with its own clip.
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
