/*
 * Runs a three-pair line-matching activity: the player taps one of three source dots, then one of
 * three target dots, and a line is drawn between them. The tapped source index passes from
 * OnButton1/2/3 to OnButton1_1/2_1/3_1 through the PlayerPrefs key "num". isCanTouch gates that
 * handoff so each source tap links at most one target. Each target records whether its pair
 * matched, and after three links Submit is enabled; Submit shows a right or wrong popup and then
 * calls OnButtonReveal to draw the answer lines. OnButtonReset returns every dot, line, flag and
 * counter to the starting state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Activity_2703 : MonoBehaviour {

	private AudioSource audio;
	public AudioClip wrongSound;
	public AudioClip correctSound;
	/// <summary>
	/// SuccessImage is one popup shared by both results: its sprite name is swapped before each
	/// showing, and SuccessImageAni slides it in and out.
	/// </summary>
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	private bool isSuccess;
	/// <summary>
	/// line1-line3 are the player's links, each starting at its source dot; line5-line7 are the
	/// answer lines drawn by OnButtonReveal.
	/// </summary>
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer line3;

	public LineRenderer line5;
	public LineRenderer line6;
	public LineRenderer line7;

	/// <summary>
	/// button1-button3 are the source dots and button1_1-button3_1 the target dots; source N with
	/// target N_1 is the only pairing scored as correct.
	/// </summary>
	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button3_1;

	/// <summary>
	/// isCorrectN belongs to target N and is rewritten by whichever source is linked to it last;
	/// Submit succeeds only when all three are true.
	/// </summary>
	bool isCorrect1;
	bool isCorrect2;
	bool isCorrect3;

	/// <summary>
	/// Set by a source tap and cleared by the next accepted target tap, so targets ignore taps
	/// until a source has been chosen.
	/// </summary>
	bool isCanTouch;
	/// <summary>
	/// isButtonN marks source N as already linked, which keeps later source taps from recoloring
	/// it.
	/// </summary>
	bool isButton1;
	bool isButton2;
	bool isButton3;

	public UIButton button_submit;
	public UIButton button_reveal;

	/// <summary>
	/// Counts accepted target taps since the last reset; reaching exactly 3 enables Submit.
	/// </summary>
	int answerCount;

	// Use this for initialization
	void Awake () {


		// Clears the popup sprite so nothing shows before a result picks one.
		SuccessImage.GetComponent<UISprite> ().spriteName = "";
		// Awake runs even when this component is disabled, so the GUI animation settings are
		// changed only for an enabled activity.
		if(this.enabled == true) {
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
		}


		SuccessImage.SetActive (false);

		// The popup is hidden now and, one second later, moved to its out position and
		// reactivated, so later MoveIn calls start from there.
		StartCoroutine (ExitSuccessImageIntro ());


	}
	IEnumerator ExitSuccessImageIntro() {
		yield return new WaitForSeconds (1);
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		SuccessImage.SetActive (true);
	}
	void Start () {

		audio = GetComponent<AudioSource> ();

		// Submit stays off until three targets are linked.
		button_submit.isEnabled = false;

	}
	/// <summary>
	/// After the result popup starts, Submit and Reveal are turned off and the answer lines are
	/// drawn, so only Reset re-enables Reveal.
	/// </summary>
	public void OnButtonSubmit() {
		if(isCorrect1 && isCorrect2 && isCorrect3) {
			Debug.Log ("Correct");
			StartCoroutine (CorrectSuccess());

		}
		else {
			StartCoroutine (Incorrect());
			Debug.Log ("try again !!!!!!");
		}

		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;
		OnButtonReveal ();


	}
	/// <summary>
	/// Timeline: the popup is activated with the correct sprite, slid in 0.5 s later with the
	/// correct sound, and slid out by ExitSuccessImage 3 s after that, 3.5 s in all.
	/// </summary>
	IEnumerator CorrectSuccess() {
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_correct";
		SuccessImage.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		SuccessImageAni.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);


		audio.clip = correctSound;
		audio.Play ();


		StartCoroutine (ExitSuccessImage ());
	}
	IEnumerator ExitSuccessImage() {
		yield return new WaitForSeconds (3);
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

	}
	/// <summary>
	/// Same 0.5 s plus 3 s timeline as CorrectSuccess, with the sorry sprite and the wrong sound.
	/// </summary>
	IEnumerator Incorrect() {
		SuccessImage.GetComponent<UISprite> ().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		SuccessImageAni.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

		audio.clip = wrongSound;
		audio.Play ();

		StartCoroutine (ExitFailImage());

	}
	IEnumerator ExitFailImage() {
		yield return new WaitForSeconds (3);
		SuccessImageAni.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

	}

	/// <summary>
	/// Draws each answer line from source N to target N at z -15, not the -10 used for the player's
	/// lines. It then paints all six dots red, disables the sources and clears isCanTouch, so
	/// target taps also return early.
	/// </summary>
	public void OnButtonReveal() {
		line5.SetPosition (0, new Vector3 (button1.transform.position.x, button1.transform.position.y, -15)); //맨 처음 시작할때 연결선
		line5.SetPosition (1, new Vector3 (button1_1.transform.position.x, button1_1.transform.position.y, -15)); //다음 clip이 시작될때 연결선

		line6.SetPosition (0, new Vector3 (button2.transform.position.x, button2.transform.position.y,-15)); //맨 처음 시작할때 연결선
		line6.SetPosition (1, new Vector3 (button2_1.transform.position.x, button2_1.transform.position.y, -15)); //다음 clip이 시작될때 연결선

		line7.SetPosition (0, new Vector3 (button3.transform.position.x, button3.transform.position.y,-15)); //맨 처음 시작할때 연결선
		line7.SetPosition (1, new Vector3 (button3_1.transform.position.x, button3_1.transform.position.y,-15)); //다음 clip이 시작될때 연결선

		// All three sprite states are set so the color does not change on hover or press.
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

		button1.enabled = false;
		button2.enabled = false;
		button3.enabled = false;
		isCanTouch = false;

		button_submit.isEnabled = false;
	}

	/// <summary>
	/// Clearing isCanTouch first drops any pending source tap; every dot returns to the plain
	/// sprite and all six buttons are re-enabled.
	/// </summary>
	public void OnButtonReset() {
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





		line1.SetPosition (0, new Vector3 (button1.transform.position.x, button1.transform.position.y, -10));
		line1.SetPosition (1, new Vector3 (button1.transform.position.x, button1.transform.position.y, -10)); //라인리셋

		line2.SetPosition (0, new Vector3 (button2.transform.position.x, button2.transform.position.y,-10));
		line2.SetPosition (1, new Vector3 (button2.transform.position.x, button2.transform.position.y, -10)); 

		line3.SetPosition (0, new Vector3 (button3.transform.position.x, button3.transform.position.y,-10));
		line3.SetPosition (1, new Vector3 (button3.transform.position.x, button3.transform.position.y,-10)); 



		line5.SetPosition (0, new Vector3 (button1.transform.position.x, button1.transform.position.y,-10));
		line5.SetPosition (1, new Vector3 (button1.transform.position.x, button1.transform.position.y,-10));

		line6.SetPosition (0, new Vector3 (button2.transform.position.x, button2.transform.position.y,-10));
		line6.SetPosition (1, new Vector3 (button2.transform.position.x, button2.transform.position.y,-10)); 

		line7.SetPosition (0, new Vector3 (button3.transform.position.x, button3.transform.position.y,-10));
		line7.SetPosition (1, new Vector3 (button3.transform.position.x, button3.transform.position.y,-10));

		// Reveal is allowed again, but Submit waits for three new links.
		button_submit.isEnabled = false;
		button_reveal.isEnabled = true;
		answerCount = 0;
	}

	/// <summary>
	/// Stores 1 as the pending source and restarts line1 as a 0.02-unit stub above the dot. This
	/// dot turns blue while unlinked dots 2 and 3 go back to plain, so only the latest pending
	/// source is highlighted and linked dots keep their color.
	/// </summary>
	public void OnButton1() {
		isCanTouch = true;
		PlayerPrefs.SetInt ("num",1);

		line1.SetPosition (0, new Vector3 (button1.transform.position.x, button1.transform.position.y, -10));
		line1.SetPosition (1, new Vector3 (button1.transform.position.x, button1.transform.position.y +0.02f, -10)); 

		Debug.Log ("OnButton1 ");

		if (!isButton1) {
			button1.normalSprite = "dot_blue";
			button1.hoverSprite = "dot_blue";
			button1.pressedSprite = "dot_blue";
		}

		if (!isButton2) {
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}

		if (!isButton3) {
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
	}


	/// <summary>
	/// Same steps as OnButton1, for source 2.
	/// </summary>
	public void OnButton2() {
		isCanTouch = true;
		PlayerPrefs.SetInt ("num",2);

		line2.SetPosition (0, new Vector3 (button2.transform.position.x, button2.transform.position.y,-10));
		line2.SetPosition (1, new Vector3 (button2.transform.position.x, button2.transform.position.y +0.02f, -10)); 

		if (!isButton1) {
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}

		if (!isButton2) {
			button2.normalSprite = "dot_blue";
			button2.hoverSprite = "dot_blue";
			button2.pressedSprite = "dot_blue";

		}

		if (!isButton3) {
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}
	}



	public void OnButton3() {
		isCanTouch = true;
		PlayerPrefs.SetInt ("num",3);

		line3.SetPosition (0, new Vector3 (button3.transform.position.x, button3.transform.position.y,-10));
		line3.SetPosition (1, new Vector3 (button3.transform.position.x, button3.transform.position.y +0.02f,-10)); 

		if (!isButton1) {
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}

		if (!isButton2) {
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";

		}

		if (!isButton3) {
			button3.normalSprite = "dot_blue";
			button3.hoverSprite = "dot_blue";
			button3.pressedSprite = "dot_blue";
		}
	}
	/// <summary>
	/// Works only after a source tap, and then consumes it. Example: after OnButton2, num is 2, so
	/// line2's end moves to this dot, isCorrect1 becomes false, and source 2 is marked linked and
	/// disabled.
	/// </summary>
	public void OnButton1_1() {
		if (!isCanTouch) {
			return;
		}

		// Disabling this target's component and painting it blue marks it as taken.
		button1_1.enabled = false;

		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue";

		isCanTouch = false;
		answerCount++;
		if(answerCount == 3) {
			button_submit.isEnabled = true;
		}



		// num holds the last tapped source; only the source-1 case sets isCorrect1 true.
		int num = PlayerPrefs.GetInt ("num");
		switch (num) {
		case 1:
			line1.SetPosition (1, new Vector3 (button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = true;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition (1, new Vector3 (button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = false;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition (1, new Vector3 (button1_1.transform.position.x, button1_1.transform.position.y, -10));
			isCorrect1 = false;
			isButton3 = true;
			button3.enabled = false;
			break;
		}

	}


	/// <summary>
	/// Same flow as OnButton1_1 for target 2; only the source-2 case marks it correct.
	/// </summary>
	public void OnButton2_1() {
		if (!isCanTouch) {
			return;
		}

		button2_1.enabled = false;

		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";

		isCanTouch = false;
		answerCount++;
		if(answerCount == 3) {
			button_submit.isEnabled = true;
		}


		int num = PlayerPrefs.GetInt ("num");
		switch (num) {
		case 1:
			line1.SetPosition (1, new Vector3 (button2_1.transform.position.x, button2_1.transform.position.y, -10));
			isCorrect2 = false;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition (1, new Vector3 (button2_1.transform.position.x, button2_1.transform.position.y, -10));
			isCorrect2 = true;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition (1, new Vector3 (button2_1.transform.position.x, button2_1.transform.position.y,-10));
			isCorrect2 = false;
			isButton3 = true;
			button3.enabled = false;
			break;
		}
		Debug.Log ("OnButton2_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
	}


	/// <summary>
	/// Same flow for target 3; only the source-3 case marks it correct.
	/// </summary>
	public void OnButton3_1() {
		if (!isCanTouch) {
			return;
		}

		button3_1.enabled = false;

		button3_1.normalSprite = "dot_blue";
		button3_1.hoverSprite = "dot_blue";
		button3_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		answerCount++;
		if(answerCount == 3) {
			button_submit.isEnabled = true;
		}

		int num = PlayerPrefs.GetInt ("num");
		switch (num) {
		case 1:
			line1.SetPosition (1, new Vector3 (button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = false;
			isButton1 = true;
			button1.enabled = false;
			break;
		case 2:
			line2.SetPosition (1, new Vector3 (button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = false;
			isButton2 = true;
			button2.enabled = false;
			break;
		case 3:
			line3.SetPosition (1, new Vector3 (button3_1.transform.position.x, button3_1.transform.position.y, -10));
			isCorrect3 = true;
			isButton3 = true;
			button3.enabled = false;
			break;
		}
		Debug.Log ("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
	}

}
