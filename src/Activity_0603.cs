/*
 * Runs a two-pair matching exercise: the learner taps a start dot (button1 or button2), then an
 * end dot (button1_1 or button2_1), and a LineRenderer is stretched between them. The start-dot
 * handlers arm isCanTouch and record the chosen start in the PlayerPrefs key "num". The end-dot
 * handlers consume that arming, draw the line, count answers and set the correctness flags that
 * OnButtonSubmit reads. Submitting shows a correct or sorry popup on SuccessImage and then draws
 * the answer lines, while OnButtonReset returns dots, lines and counters to their starting state.
 */
using UnityEngine;
using System.Collections;


public class Activity_0603 : MonoBehaviour {
	private AudioSource audio;
	public AudioClip wrongSound;//錯誤音效
	public AudioClip correctSound;//正確音效	
	
	
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;	
	
	private bool isSuccess;

	
	
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer answerline1;
	public LineRenderer answerline2;
	public UIButton button1;
	public UIButton button2;
	public UIButton button1_1;
	public UIButton button2_1;
	/// <summary>
	/// isCorrect1 is true only for start dot 1 joined to button1_1, and isCorrect2 only for start
	/// dot 2 joined to button2_1; submit needs both.
	/// </summary>
	private bool isCorrect1;
	private bool isCorrect2;
	/// <summary>
	/// Armed by a start-dot press and cleared by the next end-dot press, so end dots ignore taps
	/// until a start dot is picked.
	/// </summary>
	private bool isCanTouch;
	private bool isButton1;
	private bool isButton2;
	
	public UIButton button_submit;
	public UIButton button_reveal;
	/// <summary>
	/// End dots connected since the last reset; submit turns on when this reaches 2.
	/// </summary>
	private int answerCount;
	
	
	void Awake(){
		SuccessImage.GetComponent<UISprite> ().spriteName="";
		if(enabled==true){			
			// These set the shared GUIAnimSystemNGUI singleton, so their effect is not limited to
			// this popup.
			GUIAnimSystemNGUI.Instance.m_AutoAnimation=false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed=5.0f;
		}	
		SuccessImage.SetActive(false);
		StartCoroutine(ExitSuccessImageIntro());
	}
	/// <summary>
	/// One second in, moves the cleared popup to its out position and reactivates it, ready for
	/// later MoveIn calls.
	/// </summary>
	IEnumerator ExitSuccessImageIntro(){
		yield return new WaitForSeconds(1);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
		SuccessImage.SetActive(true);
	}
	
	void Start () {
		audio=GetComponent<AudioSource>();
		button_submit.isEnabled = false;
	}
	/// <summary>
	/// Judges from the two flags, then reveals the right lines whatever the outcome.
	/// </summary>
	public void OnButtonSubmit(){
		if (isCorrect1 == true && isCorrect2 == true) {
			Debug.Log("Correct");
			StartCoroutine (CorrectSuccess());
		}
		else {
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;
		OnButtonReveal ();
	}
	
	/// <summary>
	/// Shows the popup, waits 0.5 s, moves it in with the correct sound, and ExitSuccessImage moves
	/// it out 3 s later; Incorrect uses the same timing with the sorry sprite.
	/// </summary>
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
		// Answer lines use depth -15, apart from the learner's lines at -10.
		answerline1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-15));
		answerline1.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-15));
		answerline2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-15));
		answerline2.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-15));
		// All dots turn red and isCanTouch is cleared, so end-dot taps are ignored until reset.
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
		button1.enabled=false;
		button2.enabled=false;
		isCanTouch=false;
		button_submit.isEnabled = false;
	}
	public void OnButtonReset(){
		isCanTouch=false;
		isCorrect1=false;
		isCorrect2=false;
		isButton1=false;
		button1.normalSprite = "dot";
		button1.hoverSprite = "dot";
		button1.pressedSprite = "dot";
		button1_1.normalSprite = "dot";
		button1_1.hoverSprite = "dot";
		button1_1.pressedSprite = "dot";
		isButton2=false;
		button2.normalSprite = "dot";
		button2.hoverSprite = "dot";
		button2.pressedSprite = "dot";
		button2_1.normalSprite = "dot";
		button2_1.hoverSprite = "dot";
		button2_1.pressedSprite = "dot";
		button1.enabled=true;
		button2.enabled=true;
		button1_1.enabled=true;
		button2_1.enabled=true;
		// Both ends on the start dot make a zero-length line, hiding each line without disabling
		// its renderer.
		line1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line1.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line2.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		answerline1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		answerline1.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		answerline2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		answerline2.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		button_submit.isEnabled = false;
		button_reveal.isEnabled = true;
		answerCount = 0;
	}
	/// <summary>
	/// Stores 1 in "num", redraws line1 as a 0.02-unit stub at button1, and turns button1 blue and
	/// button2 plain, skipping either dot already connected.
	/// </summary>
	public void OnButton1(){
		isCanTouch=true;
		PlayerPrefs.SetInt("num",1);
		line1.SetPosition(0,new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line1.SetPosition(1,new Vector3(button1.transform.position.x,button1.transform.position.y+0.02f,-10));
		Debug.Log("OnButton1 ");
		if(isButton1==false){
			button1.normalSprite = "dot_blue";
			button1.hoverSprite = "dot_blue";
			button1.pressedSprite = "dot_blue";
		}
		if(isButton2==false){
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
	}
	public void OnButton2(){
		isCanTouch=true;
		PlayerPrefs.SetInt("num",2);
		line2.SetPosition(0,new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line2.SetPosition(1,new Vector3(button2.transform.position.x,button2.transform.position.y+0.02f,-10));
		if(isButton1==false){
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		if(isButton2==false){
			button2.normalSprite = "dot_blue";
			button2.hoverSprite = "dot_blue";
			button2.pressedSprite = "dot_blue";
		}
	}
	/// <summary>
	/// Ignored unless armed; otherwise locks and highlights this end dot, disarms, and counts the
	/// answer before drawing.
	/// </summary>
	public void OnButton1_1(){
		if(isCanTouch==false){
			return;
		}
		button1_1.enabled = false;
		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue";
		isCanTouch=false;
		answerCount++;
		if(answerCount == 2)
			button_submit.isEnabled = true;
		
		// button1 then button1_1 gives num 1, drawing line1 here and setting isCorrect1; button2
		// then button1_1 gives num 2 and leaves isCorrect1 false. Other values draw nothing,
		// though the tap is still counted.
		int num=PlayerPrefs.GetInt("num");
		switch(num){
		case 1:
			line1.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
			isCorrect1=true;
			// isButton1 keeps this connected start dot's sprite from being changed by later
			// start-dot presses.
			isButton1=true;
			button1.enabled = false;
			break;
			
		case 2:
			line2.SetPosition(1,new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
			
			isCorrect1=false;
			
			isButton2=true;
			button2.enabled =false;
			break;
		}
		
	}
	/// <summary>
	/// Mirror of OnButton1_1 for button2_1; only num 2 sets isCorrect2.
	/// </summary>
	public void OnButton2_1(){
		if(isCanTouch==false){
			return;
		}
		button2_1.enabled = false;
		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";
		isCanTouch=false;
		answerCount++;
		if(answerCount == 2)
			button_submit.isEnabled = true;
		int num=PlayerPrefs.GetInt("num");
		switch(num){
		case 1:
			line1.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));
			isCorrect2=false;
			
			isButton1=true;
			button1.enabled = false;
			break;
			
		case 2:
			line2.SetPosition(1,new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));
			
			isCorrect2=true;
			
			isButton2=true;
			button2.enabled = false;
			break;
		}
		
	}
}
