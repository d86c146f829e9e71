/*
 * Runs a six-pair matching exercise: the player taps one of button1..button6, then one of
 * button1_1..button6_1, and a LineRenderer is stretched between the two to record the link. The
 * pending left choice passes from OnButtonN to OnButtonN_1 through the "num" PlayerPrefs key and
 * the isCanTouch flag. Each link sets the isCorrect flag of the right button to whether its number
 * equals that of the left one. Once six links exist OnButtonSubmit checks all six flags, shows a
 * correct or sorry popup with sound, and calls OnButtonReveal to draw the answer lines and lock
 * the board. OnButtonReset clears every flag, sprite and line so the exercise can be played again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Activity_3804_matching6 : MonoBehaviour
{
	/// <summary>
	/// Fetched in Start and shared by both result coroutines, which swap its clip before each Play
	/// call.
	/// </summary>
	AudioSource audio;
	public AudioClip wrongSound;
	public AudioClip correctSound;

	/// <summary>
	/// Animator for SuccessImage; the same object shows both the correct and the sorry sprite,
	/// chosen by sprite name before it is moved in.
	/// </summary>
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;

	bool isSuccess;

	/// <summary>
	/// Player-drawn lines: lineN always starts at buttonN and gets its second point moved to
	/// whichever right button is linked to buttonN.
	/// </summary>
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer line3;
	public LineRenderer line4;
	public LineRenderer line5;
	public LineRenderer line6;

	/// <summary>
	/// Answer-key lines: lineK1 is drawn by OnButtonReveal from buttonK to buttonK_1 and collapsed
	/// again by OnButtonReset.
	/// </summary>
	public LineRenderer line11;
	public LineRenderer line21;
	public LineRenderer line31;
	public LineRenderer line41;
	public LineRenderer line51;
	public LineRenderer line61;

	/// <summary>
	/// Left column; pressing buttonN arms a link from it and records N in the "num" preference.
	/// </summary>
	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	public UIButton button4;
	public UIButton button5;
	public UIButton button6;

	/// <summary>
	/// Right column; pressing buttonM_1 completes the armed link and decides isCorrectM.
	/// </summary>
	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button3_1;
	public UIButton button4_1;
	public UIButton button5_1;
	public UIButton button6_1;

	/// <summary>
	/// Indexed by right button: isCorrectM is true only when buttonM_1 was linked from buttonM, so
	/// all six true means every pair matches.
	/// </summary>
	bool isCorrect1;
	bool isCorrect2;
	bool isCorrect3;
	bool isCorrect4;
	bool isCorrect5;
	bool isCorrect6;

	/// <summary>
	/// True between a left press and the next accepted right press; right-button handlers return at
	/// once while it is false.
	/// </summary>
	bool isCanTouch;
	/// <summary>
	/// isButtonN is true once buttonN has been linked; it stops later left presses from resetting
	/// that button's sprite to the plain dot.
	/// </summary>
	bool isButton1;
	bool isButton2;
	bool isButton3;
	bool isButton4;
	bool isButton5;
	bool isButton6;

	/// <summary>
	/// Kept disabled until answerCount reaches 6, and disabled again by submit, reveal and reset.
	/// </summary>
	public UIButton button_submit;
	public UIButton button_reveal;

	/// <summary>
	/// Number of right buttons linked since the last reset; the sixth link enables submit.
	/// </summary>
	int answerCount;

	/// <summary>
	/// Clears the popup sprite, sets up the shared GUI animation system, and parks the popup off
	/// screen before any result is shown.
	/// </summary>
	void Awake()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;

		// Writes to the GUIAnimSystemNGUI singleton, so these settings affect every animation
		// using it, not only this popup; skipped when this component starts disabled.
		if(enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
		}
		// Kept inactive here and reactivated by the coroutine after it has been moved out.
		SuccessImage.SetActive(false);
		StartCoroutine(ExitSuccessImageIntro());
	}

	/// <summary>
	/// After one second, moves the popup and its children out and then activates it, so it sits in
	/// its moved-out state until a result coroutine calls MoveIn.
	/// </summary>
	IEnumerator ExitSuccessImageIntro()
	{
		yield return new WaitForSeconds(1f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		SuccessImage.SetActive(true);
	}

	/// <summary>
	/// The AudioSource is taken from this same GameObject; both result coroutines rely on it being
	/// there.
	/// </summary>
	void Start ()
	{
		audio = GetComponent<AudioSource>();

		button_submit.isEnabled = false;
	}

	/// <summary>
	/// Judges the board, starts the matching popup coroutine, then locks the board and shows the
	/// answer key through OnButtonReveal.
	/// </summary>
	public void OnButtonSubmit()
	{
		// All six flags are needed; for example, links 1→1, 2→2, 3→3, 4→4, 5→6, 6→5 leave
		// isCorrect5 and isCorrect6 false, so the sorry branch runs.
		if(isCorrect1 && isCorrect2 && isCorrect3 && isCorrect4 && isCorrect5 && isCorrect6)
		{
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		}
		else
		{
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
		// Both buttons are disabled before OnButtonReveal runs; OnButtonReveal itself only
		// disables submit, so this is where reveal is turned off after a submit.
		button_submit.isEnabled = false;
		button_reveal.isEnabled = false;
		OnButtonReveal();
	}

	/// <summary>
	/// Shows the correct popup: sets its sprite, waits half a second, moves it in, plays
	/// correctSound, and schedules it to move out three seconds later.
	/// </summary>
	IEnumerator CorrectSuccess()
	{
		// Sprite name is set before activation so the popup never shows the previous result's
		// sprite.
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5F);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

		audio.clip = correctSound;
		audio.Play();
		// Started as a separate coroutine, so the popup leaves about 3.5 seconds after submit
		// while this coroutine has already finished.
		StartCoroutine(ExitSuccessImage());
	}

	/// <summary>
	/// Waits three seconds, then moves the popup out again; its sprite and active state are left as
	/// they are.
	/// </summary>
	IEnumerator ExitSuccessImage()
	{
		yield return new WaitForSeconds(3f);

		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// Same sequence as CorrectSuccess, but with the sorry sprite and wrongSound.
	/// </summary>
	IEnumerator Incorrect()
	{
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5F);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

		audio.clip = wrongSound;
		audio.Play();
		StartCoroutine(ExitFailImage());
	}

	/// <summary>
	/// Same timing and move-out as ExitSuccessImage, used after the sorry popup.
	/// </summary>
	IEnumerator ExitFailImage()
	{
		yield return new WaitForSeconds(3f);

		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// Draws the answer key and locks the board; called from OnButtonSubmit and public so it can
	/// also be wired to a button directly.
	/// </summary>
	public void OnButtonReveal()
	{
		// Each key line joins buttonK to buttonK_1 at z = -15, a different depth from the player's
		// lines at z = -10, so the two sets of lines do not share a plane.
		line11.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -15));
		line11.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15));

		line21.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -15));
		line21.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15));

		line31.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -15));
		line31.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15));

		line41.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -15));
		line41.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -15));

		line51.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -15));
		line51.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -15));

		line61.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -15));
		line61.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -15));

		// All twelve dots turn red, including the ones the player linked, so the blue link markers
		// are replaced by the key colouring.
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

		button4.normalSprite = "dot_red";
		button4.hoverSprite = "dot_red";
		button4.pressedSprite = "dot_red";
		button4_1.normalSprite = "dot_red";
		button4_1.hoverSprite = "dot_red";
		button4_1.pressedSprite = "dot_red";

		button5.normalSprite = "dot_red";
		button5.hoverSprite = "dot_red";
		button5.pressedSprite = "dot_red";
		button5_1.normalSprite = "dot_red";
		button5_1.hoverSprite = "dot_red";
		button5_1.pressedSprite = "dot_red";

		button6.normalSprite = "dot_red";
		button6.hoverSprite = "dot_red";
		button6.pressedSprite = "dot_red";
		button6_1.normalSprite = "dot_red";
		button6_1.hoverSprite = "dot_red";
		button6_1.pressedSprite = "dot_red";

		// Only the left buttons are disabled; the right handlers are blocked instead by isCanTouch
		// being cleared just below.
		button1.enabled = false;
		button2.enabled = false;
		button3.enabled = false;
		button4.enabled = false;
		button5.enabled = false;
		button6.enabled = false;
		isCanTouch = false;
		// button_reveal is not touched here, so a direct reveal press leaves it enabled until a
		// submit or another caller disables it.
		button_submit.isEnabled = false;
	}

    /// <summary>
    /// Returns the exercise to its starting state; every flag, sprite, line and the counter must be
    /// cleared together or later checks in submit and the right handlers would see stale links.
    /// </summary>
    public void OnButtonReset()
    {
        // Disarms any pending left press and forgets every earlier correctness result.
        isCanTouch = false;
        isCorrect1 = false; isCorrect2 = false; isCorrect3 = false; isCorrect4 = false; isCorrect5 = false; isCorrect6 = false;
        // Each isButtonN is cleared together with its dot sprites so the next left press can
        // highlight it again.
        isButton1 = false;
        button1.normalSprite = "dot"; button1.hoverSprite = "dot"; button1.pressedSprite = "dot";
        button1_1.normalSprite = "dot"; button1_1.hoverSprite = "dot"; button1_1.pressedSprite = "dot";

        isButton2 = false;
        button2.normalSprite = "dot"; button2.hoverSprite = "dot"; button2.pressedSprite = "dot";
        button2_1.normalSprite = "dot"; button2_1.hoverSprite = "dot"; button2_1.pressedSprite = "dot";

        isButton3 = false;
        button3.normalSprite = "dot"; button3.hoverSprite = "dot"; button3.pressedSprite = "dot";
        button3_1.normalSprite = "dot"; button3_1.hoverSprite = "dot"; button3_1.pressedSprite = "dot";

        isButton4 = false;
        button4.normalSprite = "dot"; button4.hoverSprite = "dot"; button4.pressedSprite = "dot";
        button4_1.normalSprite = "dot"; button4_1.hoverSprite = "dot"; button4_1.pressedSprite = "dot";

        isButton5 = false;
        button5.normalSprite = "dot"; button5.hoverSprite = "dot"; button5.pressedSprite = "dot";
        button5_1.normalSprite = "dot"; button5_1.hoverSprite = "dot"; button5_1.pressedSprite = "dot";

        isButton6 = false;
        button6.normalSprite = "dot"; button6.hoverSprite = "dot"; button6.pressedSprite = "dot";
        button6_1.normalSprite = "dot"; button6_1.hoverSprite = "dot"; button6_1.pressedSprite = "dot";

        // Re-enables all twelve buttons, since linking disables left and right buttons and
        // OnButtonReveal disables the left ones.
        button1.enabled = true;
        button2.enabled = true;
        button3.enabled = true;
        button4.enabled = true;
        button5.enabled = true;
        button6.enabled = true;
        button1_1.enabled = true;
        button2_1.enabled = true;
        button3_1.enabled = true;
        button4_1.enabled = true;
        button5_1.enabled = true;
        button6_1.enabled = true;

        // Both points of each player line are placed on its left button, giving a zero-length,
        // invisible line until that button is pressed again.
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line5.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line5.SetPosition(1, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line6.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));
        line6.SetPosition(1, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));

        // Key lines are collapsed the same way and moved back to z = -10; OnButtonReveal sets them
        // to -15 again when next called.
        line11.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line11.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line21.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line21.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line31.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line31.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line41.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line41.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line51.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line51.SetPosition(1, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line61.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));
        line61.SetPosition(1, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));

        // Submit stays off until six new links are made, while reveal becomes usable again.
        button_submit.isEnabled = false;
        button_reveal.isEnabled = true;

		answerCount = 0;
    }

    /// <summary>
    /// Arms a link from button1; OnButton2 to OnButton6 follow the same steps for their own button
    /// and line.
    /// </summary>
    public void OnButton1()
    {
        isCanTouch = true;
        // The pending left index lives in PlayerPrefs under "num"; the right handlers read it
        // back, so pressing another left button before a right one replaces this value and the
        // newest press wins.
        PlayerPrefs.SetInt("num", 1);
        // Starts line1 as a 0.02-unit stub above button1; the right handler later moves point 1 to
        // the chosen right button.
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y+0.02f, -10));
        Debug.Log("OnButton1 ");
        // A linked button keeps its current sprite; only an unlinked button1 turns blue as the
        // pending choice.
        if (!isButton1)
        {
            button1.normalSprite = "dot_blue";
            button1.hoverSprite = "dot_blue";
            button1.pressedSprite = "dot_blue";
        }
        // Other unlinked left buttons return to the plain dot, so at most one unlinked left button
        // shows blue at a time.
        if (!isButton2){
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }
        if (!isButton3){
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }
        if (!isButton4){
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (!isButton5){
            button5.normalSprite = "dot";
            button5.hoverSprite = "dot";
            button5.pressedSprite = "dot";
        }
        if (!isButton6){
            button6.normalSprite = "dot";
            button6.hoverSprite = "dot";
            button6.pressedSprite = "dot";
        }
    }

    /// <summary>
    /// Arms a link from button2, storing 2 in "num" and starting line2 at button2.
    /// </summary>
    public void OnButton2()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 2);
        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10));
        if (!isButton1){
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
        if (!isButton3){
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }
        if (!isButton4){
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (!isButton5){
            button5.normalSprite = "dot";
            button5.hoverSprite = "dot";
            button5.pressedSprite = "dot";
        }
        if (!isButton6){
            button6.normalSprite = "dot";
            button6.hoverSprite = "dot";
            button6.pressedSprite = "dot";
        }
    }

    /// <summary>
    /// Arms a link from button3, storing 3 in "num" and starting line3 at button3.
    /// </summary>
    public void OnButton3()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 3);
        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10));
        if (!isButton1){
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }
        if (!isButton2){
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
        if (!isButton4){
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (!isButton5){
            button5.normalSprite = "dot";
            button5.hoverSprite = "dot";
            button5.pressedSprite = "dot";
        }
        if (!isButton6){
            button6.normalSprite = "dot";
            button6.hoverSprite = "dot";
            button6.pressedSprite = "dot";
        }
    }

    /// <summary>
    /// Arms a link from button4, storing 4 in "num" and starting line4 at button4.
    /// </summary>
    public void OnButton4()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 4);
        line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y + 0.02f, -10));
        if (!isButton1){
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }
        if (!isButton2){
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }
        if (!isButton3){
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }
        if (!isButton4)
        {
            button4.normalSprite = "dot_blue";
            button4.hoverSprite = "dot_blue";
            button4.pressedSprite = "dot_blue";
        }
        if (!isButton5){
            button5.normalSprite = "dot";
            button5.hoverSprite = "dot";
            button5.pressedSprite = "dot";
        }
        if (!isButton6){
            button6.normalSprite = "dot";
            button6.hoverSprite = "dot";
            button6.pressedSprite = "dot";
        }
    }
    /// <summary>
    /// Arms a link from button5, storing 5 in "num" and starting line5 at button5.
    /// </summary>
    public void OnButton5()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 5);
        line5.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line5.SetPosition(1, new Vector3(button5.transform.position.x, button5.transform.position.y + 0.02f, -10));
        if (!isButton1){
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }
        if (!isButton2){
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }
        if (!isButton3){
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }
        if (!isButton4){
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (!isButton5)
        {
            button5.normalSprite = "dot_blue";
            button5.hoverSprite = "dot_blue";
            button5.pressedSprite = "dot_blue";
        }
        if (!isButton6){
            button6.normalSprite = "dot";
            button6.hoverSprite = "dot";
            button6.pressedSprite = "dot";
        }
    }
    /// <summary>
    /// Arms a link from button6, storing 6 in "num" and starting line6 at button6.
    /// </summary>
    public void OnButton6()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 6);
        line6.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));
        line6.SetPosition(1, new Vector3(button6.transform.position.x, button6.transform.position.y + 0.02f, -10));
        if (!isButton1){
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }
        if (!isButton2){
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }
        if (!isButton3){
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }
        if (!isButton4){
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (!isButton5){
            button5.normalSprite = "dot";
            button5.hoverSprite = "dot";
            button5.pressedSprite = "dot";
        }
        if (!isButton6)
        {
            button6.normalSprite = "dot_blue";
            button6.hoverSprite = "dot_blue";
            button6.pressedSprite = "dot_blue";
        }
    }

    /// <summary>
    /// Completes the armed link onto button1_1; OnButton2_1 to OnButton6_1 repeat this with their
    /// own button and correctness flag.
    /// </summary>
    public void OnButton1_1()
    {
        // Without a preceding left press there is nothing to link, so the press is ignored and
        // nothing is counted.
        if(!isCanTouch)
            return;
        button1_1.enabled = false;
        button1_1.normalSprite = "dot_blue";
        button1_1.hoverSprite = "dot_blue";
        button1_1.pressedSprite = "dot_blue";
        // Clearing the flag means a second right press needs a new left press first.
        isCanTouch = false;

		// Counted before the switch: for example, when this is the sixth accepted right press
		// answerCount goes from 5 to 6 and submit is enabled.
		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        // Reads back the left index stored by the last OnButtonN call.
        int num = PlayerPrefs.GetInt("num");
        // Case N ends lineN at button1_1, marks buttonN as linked and disables it; only case 1
        // sets isCorrect1 true. For example, num = 3 draws line3 to button1_1, sets isButton3 and
        // leaves isCorrect1 false.
        switch(num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = true;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Completes the armed link onto button2_1; isCorrect2 becomes true only when the stored left
    /// index is 2.
    /// </summary>
    public void OnButton2_1()
    {
        if (!isCanTouch)
            return;
        button2_1.enabled = false;
        button2_1.normalSprite = "dot_blue";
        button2_1.hoverSprite = "dot_blue";
        button2_1.pressedSprite = "dot_blue";
        isCanTouch = false;

		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        // As in OnButton1_1, the left line chosen by "num" is ended at button2_1 and that left
        // button is locked.
        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = true;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Completes the armed link onto button3_1; isCorrect3 becomes true only when the stored left
    /// index is 3.
    /// </summary>
    public void OnButton3_1()
    {
        if (!isCanTouch)
            return;
        button3_1.enabled = false;
        button3_1.normalSprite = "dot_blue";
        button3_1.hoverSprite = "dot_blue";
        button3_1.pressedSprite = "dot_blue";
        isCanTouch = false;

		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                // The only matching pair for this column: button3 to button3_1.
                isCorrect3 = true;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Completes the armed link onto button4_1; isCorrect4 becomes true only when the stored left
    /// index is 4.
    /// </summary>
    public void OnButton4_1()
    {
        if (!isCanTouch)
            return;
        button4_1.enabled = false;
        button4_1.normalSprite = "dot_blue";
        button4_1.hoverSprite = "dot_blue";
        button4_1.pressedSprite = "dot_blue";
        isCanTouch = false; 

		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                // The only matching pair for this column: button4 to button4_1.
                isCorrect4 = true;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Completes the armed link onto button5_1; isCorrect5 becomes true only when the stored left
    /// index is 5.
    /// </summary>
    public void OnButton5_1()
    {
        if (!isCanTouch)
            return;
        button5_1.enabled = false;
        button5_1.normalSprite = "dot_blue";
        button5_1.hoverSprite = "dot_blue";
        button5_1.pressedSprite = "dot_blue";
        isCanTouch = false;

		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                // The only matching pair for this column: button5 to button5_1.
                isCorrect5 = true;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Completes the armed link onto button6_1; isCorrect6 becomes true only when the stored left
    /// index is 6.
    /// </summary>
    public void OnButton6_1()
    {
        if (!isCanTouch)
            return;
        button6_1.enabled = false;
        button6_1.normalSprite = "dot_blue";
        button6_1.hoverSprite = "dot_blue";
        button6_1.pressedSprite = "dot_blue";
        isCanTouch = false;

		answerCount++;
		if(answerCount == 6)
			button_submit.isEnabled = true;

        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
            case 5:
                line5.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton5 = true;
                button5.enabled = false;
                break;
            case 6:
                line6.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                // The only matching pair for this column: button6 to button6_1.
                isCorrect6 = true;
                isButton6 = true;
                button6.enabled = false;
                break;
        }
    }
}
