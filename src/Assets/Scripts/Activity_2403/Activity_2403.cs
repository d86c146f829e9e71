/*
 * Runs a matching activity with three extra two-choice questions. The player taps one of three
 * left dots (button1–3) and then one of three right dots (button1_1–3_1), and a line is drawn
 * between them. The left-dot handlers store the chosen index in PlayerPrefs under "num" and set
 * isCanTouch, and the right-dot handlers read it back, finish the line and record whether the pair
 * was correct. Submit turns on only once three pairs are drawn and all three questions are
 * answered, and it then shows a correct or sorry popup with a sound. Reveal draws the answer lines
 * and sets the toggles, and Reset returns everything to the start.
 */
using System.Collections;
using UnityEngine;

public class Activity_2403 : MonoBehaviour
{
    /// <summary>
    /// Clips for the three sound buttons, each played through the one AudioSource fetched in Start.
    /// </summary>
    public AudioClip audioclip_01, audioclip_02, audioclip_03;
    /// <summary>
    /// Shared by every sound and popup; it is assigned in Start, so nothing can play before Start
    /// runs.
    /// </summary>
    private AudioSource audio;
    public AudioClip wrongSound;
    public AudioClip correctSound;
    /// <summary>
    /// Animator for the popup: MoveIn slides it on screen and MoveOut slides it away.
    /// </summary>
    public GEAnimNGUI SuccessImageAni;
    /// <summary>
    /// A single popup object whose sprite is swapped between the correct image and the sorry image.
    /// </summary>
    public GameObject SuccessImage;
    private bool isSuccess = false;

    /// <summary>
    /// line1–3 are the player's lines, drawn at z -10. line5–7 are the answer lines that Reveal
    /// draws at z -15.
    /// </summary>
    public LineRenderer line1, line2, line3, line5, line6, line7;
    /// <summary>
    /// buttonN is a left dot and buttonN_1 is a right dot. Left N joined to right N is the correct
    /// pairing.
    /// </summary>
    public UIButton button1, button2, button3, button1_1, button2_1, button3_1;
    /// <summary>
    /// isCorrectN is true only when right dot N was reached from left dot N. It is overwritten each
    /// time right dot N is tapped.
    /// </summary>
    private bool isCorrect1 = false, isCorrect2 = false, isCorrect3 = false;
    /// <summary>
    /// A left-dot tap sets this and the next accepted right-dot tap clears it. Each right tap
    /// therefore uses up one left selection, and taps on a right dot with no pending left dot are
    /// ignored.
    /// </summary>
    private bool isCanTouch = false;

    /// <summary>
    /// isButtonN marks left dot N as already connected, so selecting another left dot does not
    /// reset its sprite to the plain dot.
    /// </summary>
    private bool isButton1 = false, isButton2 = false, isButton3 = false;
    public UIButton button_submit;
    public UIButton button_reveal;

    /// <summary>
    /// Raised by each accepted right-dot tap and cleared by Reset. Submit can turn on only when it
    /// equals exactly 3.
    /// </summary>
    private int answerCount = 0;
    /// <summary>
    /// isAnswerN is true when the toggle chosen for question N matches isAnswer_numN.
    /// </summary>
    private bool isAnswer1 = false, isAnswer2 = false, isAnswer3 = false;
    /// <summary>
    /// AnswerN records only that question N has been answered, whether right or wrong.
    /// </summary>
    private bool Answer1 = false, Answer2 = false, Answer3 = false;
    /// <summary>
    /// Two toggles per question: buttonN1 is option 1 and buttonN2 is option 2 of question N.
    /// </summary>
    public UIToggle button11, button12, button21, button22, button31, button32;
    /// <summary>
    /// The correct option for question N, set in the Inspector. Reveal treats any value other than
    /// 1 as option 2, but the answer handlers count a choice as correct only for exactly 1 or
    /// exactly 2.
    /// </summary>
    public int isAnswer_num1 ;
    public int isAnswer_num2 ;
    public int isAnswer_num3 ;

    void Awake()
    {
        // Clears the popup sprite so nothing is visible before the intro coroutine runs.
        SuccessImage.GetComponent<UISprite>().spriteName = string.Empty;
        // `enabled` is this component's own flag. The shared animation system is switched to
        // manual animation at speed 5 only when this behaviour starts enabled.
        if (enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
        }
        SuccessImage.SetActive(false);
        // The popup is hidden now. After one second it is sent out with MoveOut and only then
        // activated.
        StartCoroutine(ExitSuccessImageIntro());
    }
    IEnumerator ExitSuccessImageIntro()
    {
        yield return new WaitForSeconds(1f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        SuccessImage.SetActive(true);
    }
    // Use this for initialization
    void Start()
    {
        // This must run before any sound or popup, since they all use audio.
        audio = GetComponent<AudioSource>();
        // Submit starts off. Only the right-dot handlers and the answer handlers turn it on.
        button_submit.isEnabled = false;
    }

    /// <summary>
    /// The drawn pairs and the toggle answers must all be right, and any single wrong item shows
    /// the sorry popup. Submit is switched off either way. Because answerCount stays at 3, choosing
    /// any toggle again turns it back on.
    /// </summary>
    public void OnButtonSubmit() {
        if (isCorrect1&&isCorrect2&&isCorrect3&& isAnswer1&& isAnswer2&& isAnswer3)
        {
            Debug.Log("Correct");
            StartCoroutine(CorrectSuccess());
        }
        else
        {
            StartCoroutine(Incorrect());
            Debug.Log("try again !!!!!!");
        }
        button_submit.isEnabled = false;
    }

    IEnumerator CorrectSuccess()
    {
        // The popup is shown, slides in 0.5 s later together with the sound, and slides out 3 s
        // after that, about 3.5 s after Submit in all.
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
        SuccessImage.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = correctSound;
        audio.Play();
        StartCoroutine(ExitSuccessImage());
    }
    IEnumerator ExitSuccessImage()
    {
        yield return new WaitForSeconds(3);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
    IEnumerator Incorrect()
    {
        // Same timing as CorrectSuccess, but with the sorry sprite and the wrong sound.
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
        SuccessImage.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = wrongSound;
        audio.Play();
        StartCoroutine(ExitFailImage());
    }
    IEnumerator ExitFailImage()
    {
        yield return new WaitForSeconds(3);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
    /// <summary>
    /// Draws line5–7 straight from each left dot to its matching right dot and leaves the player's
    /// line1–3 as they are.
    /// </summary>
    public void OnButtonReveal()
    {
        line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -15));
        line5.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15));
        line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -15));
        line6.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15));
        line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -15));
        line7.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15));

        // All six dots turn red to mark the shown answer.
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

        // The left dots are disabled and isCanTouch is cleared, so no pending selection can finish
        // a line after the answer is shown.
        button1.enabled = false;
        button2.enabled = false;
        button3.enabled = false;
        isCanTouch = false;
        // An isAnswer_numN of 1 selects the first toggle and any other value selects the second.
        // For example, isAnswer_num2 = 2 turns button21 off and button22 on.
        if (isAnswer_num1 == 1)
        {
            button11.Set(true);
            button12.Set(false);
        }
        else {
            button11.Set(false);
            button12.Set(true);
        }
        if (isAnswer_num2 == 1)
        {
            button21.Set(true);
            button22.Set(false);
        }
        else
        {
            button21.Set(false);
            button22.Set(true);
        }
        if (isAnswer_num3 == 1)
        {
            button31.Set(true);
            button32.Set(false);
        }
        else
        {
            button31.Set(false);
            button32.Set(true);
        }

        // Submit and Reveal both stay off until Reset turns Reveal back on.
        button_submit.isEnabled = false;
        button_reveal.isEnabled = false;
    }

    /// <summary>
    /// Returns every flag, sprite, line and toggle to the starting state. Submit stays off until
    /// three new pairs are drawn and three answers are given.
    /// </summary>
    public void OnButtonReset()
    {
        isCanTouch = false;

        isCorrect1 = false; isCorrect2 = false; isCorrect3 = false;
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

        // All six dots become tappable again, including left dots that pairing or Reveal had
        // disabled.
        button1.enabled = true;
        button2.enabled = true;
        button3.enabled = true;
        button1_1.enabled = true;
        button2_1.enabled = true;
        button3_1.enabled = true;

        // Both end points of each line are set to its left dot, which collapses the line to zero
        // length. The reveal lines line5–7 are collapsed the same way, at z -10.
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

        answerCount = 0;
        // Clearing all six toggles leaves no question answered, which matches AnswerN and
        // isAnswerN being reset below.
        button11.Set( false);
        button12.Set(false);
        button21.Set( false);
        button22.Set(false);
        button31.Set( false);
        button32.Set(false);

        Answer1 = false;
        Answer2 = false;
        Answer3 = false;
        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;

        button_submit.isEnabled = false;
        button_reveal.isEnabled = true;
    }

    /// <summary>
    /// Selects left dot 1, and "num" = 1 tells the next right-dot tap which line to finish. line1
    /// starts as a 0.02 stub above the dot, and the right-dot handler later replaces its end point.
    /// Dot 1 turns blue unless it is already connected, and the other unconnected left dots go back
    /// to plain, so only the current selection is blue.
    /// </summary>
    public void OnButton1()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 1);
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y + 0.02f, -10));
        Debug.Log("OnButton1 ");
        if (!isButton1)
        {
            button1.normalSprite = "dot_blue";
            button1.hoverSprite = "dot_blue";
            button1.pressedSprite = "dot_blue";
        }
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
    /// Same as OnButton1 for left dot 2, using line2 and "num" = 2.
    /// </summary>
    public void OnButton2()
    {
        isCanTouch = true;
        PlayerPrefs.SetInt("num", 2);

        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10));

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
    /// Same as OnButton1 for left dot 3, using line3 and "num" = 3.
    /// </summary>
    public void OnButton3()
    {

        isCanTouch = true;
        PlayerPrefs.SetInt("num", 3);

        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10));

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
    /// Connects the pending left dot to right dot 1. It does nothing unless a left dot was tapped
    /// since the last accepted right-dot tap.
    /// </summary>
    public void OnButton1_1()
    {
        if (!isCanTouch)
            return;

        button1_1.enabled = false;
        button1_1.normalSprite = "dot_blue";
        button1_1.hoverSprite = "dot_blue";
        button1_1.pressedSprite = "dot_blue";
        isCanTouch = false;

        // The count is raised before the check, so the check sees the new count. It also needs all
        // three questions answered; if one is still open, the answer handler turns Submit on
        // later.
        answerCount++;
        if (answerCount == 3&&Answer1&&Answer2&&Answer3)
        {
            button_submit.isEnabled = true;
        }

        // "num" is always 1–3 here, because isCanTouch is set only by OnButton1–3, which write it.
        // For example, left dot 2 then right dot 1 takes case 2: line2 ends at button1_1,
        // isCorrect1 becomes false, and left dot 2 is marked connected and disabled.
        int num = PlayerPrefs.GetInt("num");
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10));
                // Only this case, left 1 joined to right 1, is a correct pair for right dot 1.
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
        }
        Debug.Log("OnButton1_1  +  " + num + " num   =>  " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);

    }

    /// <summary>
    /// Same flow as OnButton1_1 for right dot 2, where only left dot 2 (case 2) sets isCorrect2.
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
        if (answerCount == 3 && Answer1 && Answer2 && Answer3)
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
        }
        Debug.Log("OnButton2_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);

    }

    /// <summary>
    /// Same flow as OnButton1_1 for right dot 3, where only left dot 3 (case 3) sets isCorrect3.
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
        if (answerCount == 3 && Answer1 && Answer2 && Answer3)
        {
            button_submit.isEnabled = true;
        }
        int num = PlayerPrefs.GetInt("num");
        switch (num)        {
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
                isCorrect3 = true;
                isButton3 = true;
                button3.enabled = false;
                break;
        }
        Debug.Log("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }
    /// <summary>
    /// Each sound button replaces the shared clip, so a new tap cuts off whatever is playing.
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

    /// <summary>
    /// Chooses option 1 for question 1. It marks the question answered and sets isAnswer1 only if
    /// isAnswer_num1 is 1. The trailing check turns Submit on when this is the last missing piece,
    /// for example when three lines are already drawn and questions 2 and 3 are answered.
    /// </summary>
    public void OnButtonAnswer1_1()
    {
        Answer1 = true;
        isAnswer1 = false;
        if (isAnswer_num1 == 1)
        {
            isAnswer1 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }

    /// <summary>
    /// Option 2 for question 1, counted correct only when isAnswer_num1 is 2. Picking the other
    /// option later overwrites isAnswer1.
    /// </summary>
    public void OnButtonAnswer1_2()
    {
        Answer1 = true;
        isAnswer1 = false;
        if (isAnswer_num1 == 2)
        {
            isAnswer1 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }
    /// <summary>
    /// The question 2 handlers follow the same pattern, checked against isAnswer_num2.
    /// </summary>
    public void OnButtonAnswer2_1()
    {
        Answer2 = true;
        isAnswer2 = false;
        if (isAnswer_num2 == 1) {
            isAnswer2 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }
    public void OnButtonAnswer2_2()
    {
        Answer2 = true;
        isAnswer2 = false;
        if (isAnswer_num2 == 2)
        {
            isAnswer2 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }

    /// <summary>
    /// The question 3 handlers follow the same pattern, checked against isAnswer_num3.
    /// </summary>
    public void OnButtonAnswer3_1()
    {
        Answer3 = true;
        isAnswer3 = false;
        if (isAnswer_num3 == 1)
        {
            isAnswer3 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }

    public void OnButtonAnswer3_2()
    {
        Answer3 = true;
        isAnswer3 = false;
        if (isAnswer_num3 == 2)
        {
            isAnswer3 = true;
        }
        if (answerCount == 3 && Answer1 && Answer2 && Answer3) button_submit.isEnabled = true;
    }
}
