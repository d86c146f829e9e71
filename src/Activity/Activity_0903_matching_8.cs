/*
 * Runs an eight-pair line-matching exercise. The player taps one of eight left dots, then one of
 * eight right dots, and a LineRenderer is stretched between them. Left-dot handlers store the
 * chosen index under the PlayerPrefs key "num" and open a one-shot gate (isCanTouch). Right-dot
 * handlers close that gate, finish the line, lock both dots and record whether left dot N was
 * joined to right dot N. After eight accepted right-dot picks the submit button turns on.
 * Submitting shows a correct or sorry popup with a sound and then draws the answer key on a second
 * set of lines, and reset restores every flag, sprite, line and button for another round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


/// <summary>
/// Needs an AudioSource on the same GameObject, because Start fetches it from there. All the public
/// lines, buttons, clips and popup references are assigned in the Inspector and used without null
/// checks.
/// </summary>
public class Activity_0903_matching_8 : MonoBehaviour
{

    /// <summary>
    /// Fetched in Start and shared by both result coroutines. Each coroutine swaps in its own clip
    /// just before playing it.
    /// </summary>
    AudioSource audio;
    public AudioClip wrongSound;
    public AudioClip correctSound;


    /// <summary>
    /// Animator for the result popup. MoveIn brings it on and MoveOut takes it off, both with the
    /// Self move mode.
    /// </summary>
    public GEAnimNGUI SuccessImageAni;
    /// <summary>
    /// The result popup. Its UISprite name is switched between the correct and sorry images before
    /// each showing.
    /// </summary>
    public GameObject SuccessImage;

    bool isSuccess = false;

    /// <summary>
    /// Player-drawn lines, one for each left dot. lineN starts at buttonN, and its end point moves
    /// to whichever right dot is accepted while N is the pending selection.
    /// </summary>
    public LineRenderer line1;
    public LineRenderer line2;
    public LineRenderer line3;
    public LineRenderer line4;
    public LineRenderer line5;
    public LineRenderer line6;
    public LineRenderer line7;
    public LineRenderer line8;

    /// <summary>
    /// Answer-key lines. OnButtonReveal draws each one from buttonN to buttonN_1, and OnButtonReset
    /// collapses them to a single point.
    /// </summary>
    public LineRenderer line9;
    public LineRenderer line10;
    public LineRenderer line11;
    public LineRenderer line12;
    public LineRenderer line13;
    public LineRenderer line14;
    public LineRenderer line15;
    public LineRenderer line16;

    /// <summary>
    /// Left-side dots. Tapping one chooses which of line1–line8 the next accepted right-dot pick
    /// will complete.
    /// </summary>
    public UIButton button1;
    public UIButton button2;
    public UIButton button3;
    public UIButton button4;
    public UIButton button5;
    public UIButton button6;
    public UIButton button7;
    public UIButton button8;

    /// <summary>
    /// Right-side dots. buttonN_1 is the correct partner of buttonN, as both the isCorrect
    /// assignments and the reveal lines show.
    /// </summary>
    public UIButton button1_1;
    public UIButton button2_1;
    public UIButton button3_1;
    public UIButton button4_1;
    public UIButton button5_1;
    public UIButton button6_1;
    public UIButton button7_1;
    public UIButton button8_1;


    /// <summary>
    /// isCorrectN is written only by OnButtonN_1. It becomes true only when that right dot was
    /// joined from left dot N, and OnButtonSubmit requires all eight to be true.
    /// </summary>
    bool isCorrect1 = false;
    bool isCorrect2 = false;
    bool isCorrect3 = false;
    bool isCorrect4 = false;
    bool isCorrect5 = false;
    bool isCorrect6 = false;
    bool isCorrect7 = false;
    bool isCorrect8 = false;

    /// <summary>
    /// One-shot gate. Any left-dot tap sets it, and the next accepted right-dot tap clears it, so
    /// every right pick needs a fresh left pick before it.
    /// </summary>
    bool isCanTouch = false;

    /// <summary>
    /// isButtonN marks left dot N as already matched. The left-dot handlers skip recolouring a
    /// matched dot, so it keeps its blue highlight.
    /// </summary>
    bool isButton1 = false;
    bool isButton2 = false;
    bool isButton3 = false;
    bool isButton4 = false;
    bool isButton5 = false;
    bool isButton6 = false;
    bool isButton7 = false;
    bool isButton8 = false;

    public UIButton button_submit;

    public UIButton button_reveal;

    /// <summary>
    /// Counts accepted right-dot picks since the last reset. Reaching exactly 8 enables submit. It
    /// starts at 0 as a field default and OnButtonReset zeroes it again.
    /// </summary>
    int answerCount;


    /// <summary>
    /// Prepares the result popup before the first frame: it clears the popup's sprite, configures
    /// the shared animation system, hides the popup, and starts a coroutine that later moves it out
    /// and reactivates it.
    /// </summary>
    void Awake()
    {

        // Clearing the sprite name keeps any image from showing on the popup until a result
        // coroutine assigns one.
        this.SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;

        // Only when this component is enabled does it touch the shared GUIAnimSystemNGUI Instance.
        // It turns m_AutoAnimation off and sets m_GUISpeed to 5, and because these settings live
        // on the shared instance they apply beyond this script.
        if (enabled == true)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }

        this.SuccessImage.SetActive(false);


        // The popup is hidden here and made active again one second later inside the coroutine,
        // after MoveOut has been called on it.
        StartCoroutine(ExitSuccessImageIntro());

    }

    /// <summary>
    /// Waits 1 second, calls MoveOut on the popup animator, and only then sets the popup active
    /// again, so the MoveOut request comes before reactivation.
    /// </summary>
    IEnumerator ExitSuccessImageIntro()
    {
        yield return new WaitForSeconds(1.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
        this.SuccessImage.SetActive(true);
    }




    /// <summary>
    /// Runs after Awake. It caches the AudioSource that the result coroutines need and keeps submit
    /// disabled until eight right-dot picks have been made.
    /// </summary>
    void Start()
    {

        // The result coroutines use this reference without a null check, so the component relies
        // on an AudioSource on this same GameObject.
        audio = this.GetComponent<AudioSource>();

        this.button_submit.isEnabled = false;
    }





    /// <summary>
    /// Grades the round from the eight isCorrect flags. The correct popup plays only when every
    /// left dot N was joined to right dot N; otherwise the sorry popup plays. Example: if dots 3
    /// and 5 were crossed (button3 to button5_1 and button5 to button3_1), isCorrect3 and
    /// isCorrect5 stay false and Incorrect runs. Each submit ends by drawing the answer key.
    /// </summary>
    public void OnButtonSubmit()
    {
        if (isCorrect1 == true && isCorrect2 == true && isCorrect3 == true && isCorrect4 == true && isCorrect5 == true && isCorrect6 == true && isCorrect7 == true && isCorrect8 == true)
        {
            Debug.Log("Correct");
            // Both result coroutines run asynchronously, so the button state changes and
            // OnButtonReveal below happen in this same frame, before the popup appears.
            StartCoroutine(CorrectSuccess());
        }
        else
        {
            StartCoroutine(Incorrect());
            Debug.Log("try again !!!!!!");
        }

        // Reveal stays off until OnButtonReset turns it back on. OnButtonReveal disables submit a
        // second time, which is harmless.
        button_submit.isEnabled = false;
        button_reveal.isEnabled = false;

        // Drawing the answer key right after grading puts line9–line16 (the correct pairs) on
        // screen next to the player's line1–line8.
        OnButtonReveal();
    }



    /// <summary>
    /// Sets the popup to the correct image and activates it. After 0.5 seconds it slides the popup
    /// in and plays correctSound, then hands off to ExitSuccessImage to remove it.
    /// </summary>
    IEnumerator CorrectSuccess()
    {
        this.SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";

        this.SuccessImage.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
        // The shared AudioSource's clip is replaced on every call, so a later Incorrect run swaps
        // it back to wrongSound.
        audio.clip = correctSound;

        audio.Play();

        // Started as a separate coroutine, so this one finishes at once while the exit timer runs
        // on its own.
        StartCoroutine(ExitSuccessImage());
    }


    /// <summary>
    /// Calls MoveOut 3 seconds after it starts, which is about 3.5 seconds after CorrectSuccess
    /// began. It does not deactivate the popup.
    /// </summary>
    IEnumerator ExitSuccessImage()
    {
        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
    }



    /// <summary>
    /// Mirror of CorrectSuccess, using the sorry sprite and wrongSound with the same timing: 0.5
    /// seconds before MoveIn, then ExitFailImage.
    /// </summary>
    IEnumerator Incorrect()
    {
        this.SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";

        this.SuccessImage.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
        audio.clip = wrongSound;


        audio.Play();

        StartCoroutine(ExitFailImage());
    }


    /// <summary>
    /// Same 3-second delay followed by MoveOut as ExitSuccessImage, but started from Incorrect.
    /// </summary>
    IEnumerator ExitFailImage()
    {
        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
    }





    /// <summary>
    /// Shows the answer key and locks the left side. line9–line16 each run from buttonN to
    /// buttonN_1, every dot's sprite turns dot_red, the eight left buttons are disabled and the
    /// touch gate is closed. OnButtonSubmit calls it, and it is also public for the reveal button.
    /// </summary>
    public void OnButtonReveal()
    {
        // Only the x and y of each button are copied. The answer lines use z = -15 while the
        // player's lines use z = -10, so the two sets sit at different depths.
        line9.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -15));
        line9.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15));

        line10.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -15));
        line10.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15));

        line11.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -15));
        line11.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15));

        line12.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -15));
        line12.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -15));

        line13.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -15));
        line13.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -15));

        line14.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -15));
        line14.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -15));

        line15.SetPosition(0, new Vector3(button7.transform.position.x, button7.transform.position.y, -15));
        line15.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -15));

        line16.SetPosition(0, new Vector3(button8.transform.position.x, button8.transform.position.y, -15));
        line16.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -15));





        // Left and right dots 1–4 get all three sprite states set. Dots 5–8 get only normalSprite,
        // the same split the selection handlers use.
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
        button5_1.normalSprite = "dot_red";

        button6.normalSprite = "dot_red";
        button6_1.normalSprite = "dot_red";

        button7.normalSprite = "dot_red";
        button7_1.normalSprite = "dot_red";

        button8.normalSprite = "dot_red";
        button8_1.normalSprite = "dot_red";




        // Only the left dots are disabled. The right-dot handlers are held back by isCanTouch
        // being false, which only a left-dot handler can set back to true.
        this.button1.enabled = false;
        this.button2.enabled = false;
        this.button3.enabled = false;
        this.button4.enabled = false;
        this.button5.enabled = false;
        this.button6.enabled = false;
        this.button7.enabled = false;
        this.button8.enabled = false;
        isCanTouch = false;

        // Submit is turned off here as well, so pressing reveal in the middle of a round also
        // disables grading.
        button_submit.isEnabled = false;
    }


    /// <summary>
    /// Starts a new round. It clears every match and correctness flag, restores plain dot sprites,
    /// re-enables all sixteen dots, collapses all sixteen lines to zero length, sets submit off and
    /// reveal on, and zeroes answerCount.
    /// </summary>
    public void OnButtonReset()
    {
        ///////////  reset

        isCanTouch = false;

        // These flags must be cleared because each right-dot handler writes only its own flag. A
        // flag left true from the last round would count toward the next grade.
        isCorrect1 = false;
        isCorrect2 = false;
        isCorrect3 = false;
        isCorrect4 = false;
        isCorrect5 = false;
        isCorrect6 = false;
        isCorrect7 = false;
        isCorrect8 = false;
        // Clearing isButtonN before restoring the sprite lets the left-dot handlers recolour dot N
        // again in the new round.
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

        isButton4 = false;
        button4.normalSprite = "dot";
        button4.hoverSprite = "dot";
        button4.pressedSprite = "dot";
        button4_1.normalSprite = "dot";
        button4_1.hoverSprite = "dot";
        button4_1.pressedSprite = "dot";

        isButton5 = false;
        button5.normalSprite = "dot";
        button5_1.normalSprite = "dot";

        isButton6 = false;
        button6.normalSprite = "dot";
        button6_1.normalSprite = "dot";

        isButton7 = false;
        button7.normalSprite = "dot";
        button7_1.normalSprite = "dot";

        isButton8 = false;
        button8.normalSprite = "dot";
        button8_1.normalSprite = "dot";

        // Both sides are re-enabled. The right dots were disabled one at a time as they were
        // picked, and the left ones were disabled by matching or by OnButtonReveal.
        this.button1.enabled = true;
        this.button2.enabled = true;
        this.button3.enabled = true;
        this.button4.enabled = true;

        this.button1_1.enabled = true;
        this.button2_1.enabled = true;
        this.button3_1.enabled = true;
        this.button4_1.enabled = true;

        this.button5.enabled = true;
        this.button6.enabled = true;
        this.button7.enabled = true;
        this.button8.enabled = true;

        this.button5_1.enabled = true;
        this.button6_1.enabled = true;
        this.button7_1.enabled = true;
        this.button8_1.enabled = true;

        // Each line gets identical start and end points, giving a zero-length segment. The anchor
        // is one of buttons 1–4 (line5, line9 and line13 reuse button1, and so on), and every
        // line, including the answer set, goes to z = -10.
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));

        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));

        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

        line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));

        line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line5.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));

        line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line6.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));

        line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line7.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

        line8.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line8.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));

        line9.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line9.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));

        line10.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line10.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));

        line11.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line11.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

        line12.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line12.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));

        line13.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line13.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));

        line14.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line14.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));

        line15.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line15.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));

        line16.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line16.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));

        // Reveal is re-enabled because OnButtonSubmit turns it off. Submit stays off until
        // answerCount reaches 8 again.
        button_submit.isEnabled = false;
        button_reveal.isEnabled = true;

        answerCount = 0;
    }

    /// <summary>
    /// Selects left dot 1 as the start of the next line. It stores 1 under "num", opens the touch
    /// gate, anchors line1 at button1 with a short stub, highlights dot 1 blue and returns every
    /// other unmatched left dot to plain. Example: tapping button1 and then button2 before any
    /// right dot leaves num = 2, line1 as a stub at button1, and dot 1 plain again.
    /// </summary>
    public void OnButton1()
    {
        // Opening the gate lets exactly one following right-dot tap be accepted.
        isCanTouch = true;

        // The selection is kept in PlayerPrefs under the key "num" rather than in a field. Every
        // right-dot handler reads it back with GetInt, and a later left tap simply overwrites it.
        PlayerPrefs.SetInt("num", 1);

        // The end point sits 0.02 units above the start, so the line is a short non-zero stub
        // until a right-dot handler moves its end point.
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y + 0.02f, -10));



        // A matched dot (isButtonN true) is left alone. Only unmatched dots are recoloured, so
        // earlier matches keep their blue.
        if (isButton1 == false)
        {
            button1.normalSprite = "dot_blue";
        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
        }
        if(isButton3 == false)
        {
            button3.normalSprite = "dot";
        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }

    }

    /// <summary>
    /// Same selection step for left dot 2: num = 2, line2 anchored at button2, dot 2 blue if
    /// unmatched, and the other unmatched left dots plain. Like OnButton1, it changes only
    /// normalSprite.
    /// </summary>
    public void OnButton2()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 2);

        // Re-anchoring resets any stub left by an earlier tap on this dot, because the start and
        // end are both rewritten.
        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot_blue";
        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }

        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }

    }


    /// <summary>
    /// Same selection step for left dot 3. Here left dots 1–4 get normal, hover and pressed sprites
    /// set, while dots 5–8 get only normalSprite.
    /// </summary>
    public void OnButton3()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 3);

        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
            
        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
            
        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot_blue";
            button3.hoverSprite = "dot_blue";
            button3.pressedSprite = "dot_blue";
            
        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }

    }


    /// <summary>
    /// Same selection step for left dot 4, with the same sprite split as OnButton3: three states
    /// for dots 1–4 and normal only for 5–8.
    /// </summary>
    public void OnButton4()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 4);

        line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10));
        line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot_blue";
            button4.hoverSprite = "dot_blue";
            button4.pressedSprite = "dot_blue";

        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }


    }

    /// <summary>
    /// Selection step for left dot 5: num = 5 and line5 anchored at button5. Dots 1–3 get all three
    /// sprite states, and dots 4–8, including the blue dot 5, change only normalSprite.
    /// </summary>
    public void OnButton5()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 5);

        line5.SetPosition(0, new Vector3(button5.transform.position.x, button5.transform.position.y, -10));
        line5.SetPosition(1, new Vector3(button5.transform.position.x, button5.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot_blue";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }
    }

    /// <summary>
    /// Selection step for left dot 6, following the OnButton5 pattern: num = 6, line6 anchored at
    /// button6, and dot 6 blue if it is not yet matched.
    /// </summary>
    public void OnButton6()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 6);

        line6.SetPosition(0, new Vector3(button6.transform.position.x, button6.transform.position.y, -10));
        line6.SetPosition(1, new Vector3(button6.transform.position.x, button6.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot_blue";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }

    }

    /// <summary>
    /// Selection step for left dot 7, following the OnButton5 pattern: num = 7, line7 anchored at
    /// button7, and dot 7 blue if it is not yet matched.
    /// </summary>
    public void OnButton7()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 7);

        line7.SetPosition(0, new Vector3(button7.transform.position.x, button7.transform.position.y, -10));
        line7.SetPosition(1, new Vector3(button7.transform.position.x, button7.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot_blue";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot";
        }

    }

    /// <summary>
    /// Selection step for left dot 8, following the OnButton5 pattern: num = 8, line8 anchored at
    /// button8, and dot 8 blue if it is not yet matched.
    /// </summary>
    public void OnButton8()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 8);

        line8.SetPosition(0, new Vector3(button8.transform.position.x, button8.transform.position.y, -10));
        line8.SetPosition(1, new Vector3(button8.transform.position.x, button8.transform.position.y + 0.02f, -10));

        if (isButton1 == false)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

        }

        if (isButton2 == false)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

        }

        if (isButton3 == false)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

        }
        if (isButton4 == false)
        {
            button4.normalSprite = "dot";
        }
        if (isButton5 == false)
        {
            button5.normalSprite = "dot";
        }
        if (isButton6 == false)
        {
            button6.normalSprite = "dot";
        }
        if (isButton7 == false)
        {
            button7.normalSprite = "dot";
        }
        if (isButton8 == false)
        {
            button8.normalSprite = "dot_blue";
        }

    }



    /// <summary>
    /// Completes the pending line at right dot 1. It returns at once unless a left dot was tapped
    /// since the last accepted pick. Otherwise it disables and highlights dot 1_1, closes the gate,
    /// counts the pick and moves the end of line[num] here. isCorrect1 becomes true only when num
    /// is 1.
    /// </summary>
    public void OnButton1_1()
    {
        // This guard rejects a right pick made before any left tap, or a second right pick made
        // without a new left tap, either of which would reuse a stale num.
        if (isCanTouch == false) { return; }

        this.button1_1.enabled = false;

        button1_1.normalSprite = "dot_blue";

        // Closing the gate here means the next right pick needs another left tap first.
        isCanTouch = false;

        answerCount++;

        // Exact comparison: the eighth accepted pick enables submit, and OnButtonReset zeroes the
        // count for the next round.
        if(answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        // In the shown flow num is 1–8 here, because isCanTouch is only set true by
        // OnButton1–OnButton8, each of which stores its own index first.
        int num = PlayerPrefs.GetInt("num");

        // Each case finishes the chosen left dot's line at this dot's x and y, records correctness
        // for right dot 1, marks the left dot as matched so left taps stop recolouring it, and
        // disables that left button. Example: num = 3 draws line3 from button3 to button1_1 and
        // sets isCorrect1 to false.
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                // This is the only case that counts as correct for right dot 1.
                isCorrect1 = true;
                isButton1 = true;
                this.button1.enabled = false;
               
                break;

            case 2:
    
                line2.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton2 = true;
                this.button2.enabled = false;
               
                break;

            case 3:
               
                line3.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton3 = true;
                this.button3.enabled = false;
                
                break;

            case 4:
               
                line4.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton4 = true;
                this.button4.enabled = false;
                
                break;

            case 5:
                
                line5.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton5 = true;
                this.button5.enabled = false;
                
                break;

            case 6:
                
                line6.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton6 = true;
                this.button6.enabled = false;
                
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton7 = true;
                this.button7.enabled = false;
               
                break;

            case 8:
                
                line8.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                isCorrect1 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }



    

    /// <summary>
    /// Same completion step for right dot 2, which also sets its hover and pressed sprites to blue.
    /// isCorrect2 is true only when the pending left dot was 2.
    /// </summary>
    public void OnButton2_1()
    {
        if (isCanTouch == false) { return; }
        

        this.button2_1.enabled = false;

        button2_1.normalSprite = "dot_blue";
        button2_1.hoverSprite = "dot_blue";
        button2_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                
                line1.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
               
                line2.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                // The only correct pairing for right dot 2.
                isCorrect2 = true;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
               
                line3.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
               
                line4.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
                
                line5.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
                
                line6.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
                
                line8.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10));
                isCorrect2 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }



    /// <summary>
    /// Same completion step for right dot 3, with all three sprite states set to blue. isCorrect3
    /// is true only when the pending left dot was 3.
    /// </summary>
    public void OnButton3_1()
    {
        if (isCanTouch == false) { return; }

        this.button3_1.enabled = false;

        button3_1.normalSprite = "dot_blue";
        button3_1.hoverSprite = "dot_blue";
        button3_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
               
                line1.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
                
                line2.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
               
                line3.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                // The only correct pairing for right dot 3.
                isCorrect3 = true;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
                
                line4.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
                
                line5.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
               
                line6.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
                
                line8.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10));
                isCorrect3 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

        // Logs the first three correctness flags after each accepted pick on this dot, so progress
        // can be checked in the console.
        Debug.Log("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }

    /// <summary>
    /// Same completion step for right dot 4, also setting hover and pressed sprites. isCorrect4 is
    /// true only when the pending left dot was 4.
    /// </summary>
    public void OnButton4_1()
    {
        if (isCanTouch == false) { return; }

        this.button4_1.enabled = false;

        button4_1.normalSprite = "dot_blue";
        button4_1.hoverSprite = "dot_blue";
        button4_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                
                line1.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
               
                line2.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
                
                line3.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
               
                line4.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                // The only correct pairing for right dot 4.
                isCorrect4 = true;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
               
                line5.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
               
                line6.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
               
                line8.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10));
                isCorrect4 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }

    /// <summary>
    /// Same completion step for right dot 5. isCorrect5 is true only when the pending left dot was
    /// 5.
    /// </summary>
    public void OnButton5_1()
    {
        if (isCanTouch == false) { return; }

        this.button5_1.enabled = false;
        
        // Right dots 5–8 change only normalSprite, unlike 2_1–4_1, which also set hover and
        // pressed.
        button5_1.normalSprite = "dot_blue";
       

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
               
                line1.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
               
                line2.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
               
                line3.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
                
                line4.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
               
                line5.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                // The only correct pairing for right dot 5.
                isCorrect5 = true;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
                
                line6.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
               
                line7.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
               
                line8.SetPosition(1, new Vector3(button5_1.transform.position.x, button5_1.transform.position.y, -10));
                isCorrect5 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }

    /// <summary>
    /// Same completion step for right dot 6. isCorrect6 is true only when the pending left dot was
    /// 6.
    /// </summary>
    public void OnButton6_1()
    {
        if (isCanTouch == false) { return; }

        this.button6_1.enabled = false;

        button6_1.normalSprite = "dot_blue";
       

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
               
                line1.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
               
                line2.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
               
                line3.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
                
                line4.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
                
                line5.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
               
                line6.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                // The only correct pairing for right dot 6.
                isCorrect6 = true;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
               
                line8.SetPosition(1, new Vector3(button6_1.transform.position.x, button6_1.transform.position.y, -10));
                isCorrect6 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }

    /// <summary>
    /// Same completion step for right dot 7. isCorrect7 is true only when the pending left dot was
    /// 7.
    /// </summary>
    public void OnButton7_1()
    {
        if (isCanTouch == false) { return; }

        this.button7_1.enabled = false;

        button7_1.normalSprite = "dot_blue";
        

        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:


                line1.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:


                line2.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:


                line3.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:


                line4.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:


                line5.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:


                line6.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:


                line7.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                // The only correct pairing for right dot 7.
                isCorrect7 = true;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:


                line8.SetPosition(1, new Vector3(button7_1.transform.position.x, button7_1.transform.position.y, -10));
                isCorrect7 = false;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }


    }

    /// <summary>
    /// Same completion step for right dot 8. isCorrect8 is true only when the pending left dot was
    /// 8. If this is the eighth accepted pick, submit becomes available.
    /// </summary>
    public void OnButton8_1()
    {
        if (isCanTouch == false) { return; }

        this.button8_1.enabled = false;

        button8_1.normalSprite = "dot_blue";
      
        isCanTouch = false;

        answerCount++;

        if (answerCount == 8)
        {
            button_submit.isEnabled = true;
        }

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
               
                line1.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton1 = true;
                this.button1.enabled = false;
                break;

            case 2:
                
                line2.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton2 = true;
                this.button2.enabled = false;
                break;

            case 3:
                
                line3.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton3 = true;
                this.button3.enabled = false;
                break;

            case 4:
                
                line4.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton4 = true;
                this.button4.enabled = false;
                break;

            case 5:
               
                line5.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton5 = true;
                this.button5.enabled = false;
                break;

            case 6:
                
                line6.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton6 = true;
                this.button6.enabled = false;
                break;

            case 7:
                
                line7.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                isCorrect8 = false;
                isButton7 = true;
                this.button7.enabled = false;
                break;

            case 8:
               
                line8.SetPosition(1, new Vector3(button8_1.transform.position.x, button8_1.transform.position.y, -10));
                // The only correct pairing for right dot 8.
                isCorrect8 = true;
                isButton8 = true;
                this.button8.enabled = false;
                break;
        }

    }


}
