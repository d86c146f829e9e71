/*
 * Runs a quiz of four questions with two choices each. Each toggle callback records that its
 * question has been answered and whether the chosen option matches the correct number set in the
 * inspector for that question. Submit is enabled only after all four questions have an answer.
 * Submitting shows a correct or sorry popup with a sound, which animates in after half a second
 * and out three seconds later. Reveal shows an answer object, and reset clears the toggles and
 * both sets of flags. Four more handlers play clips on the same AudioSource that Start fetches.
 */
using UnityEngine;
using System.Collections;

public class Activity_2003 : MonoBehaviour {

    public AudioClip audioclip_01;
    public AudioClip audioclip_02;
    public AudioClip audioclip_03;
    public AudioClip audioclip_04;

    AudioSource audio;

    public AudioClip correctSound;
    public AudioClip wrongSound;

    public GEAnimNGUI SuccessImageAni;
    public GameObject SuccessImage;

    /// <summary>
    /// For each question, true only when the most recent choice equals the matching isAnswer_num
    /// value; Submit requires all four to be true.
    /// </summary>
    private bool isAnswer1;
    private bool isAnswer2;
    private bool isAnswer3;
    private bool isAnswer4;

    /// <summary>
    /// For each question, true once any choice has been picked; these flags gate the submit button,
    /// not correctness.
    /// </summary>
    private bool Answer1;
    private bool Answer2;
    private bool Answer3;
    private bool Answer4;

    public UIButton submitButton;
    public UIButton revealButton;
    public UIButton resetButton;

    public UIToggle button11;
    public UIToggle button12;
    public UIToggle button21;
    public UIToggle button22;
    public UIToggle button31;
    public UIToggle button32;
    public UIToggle button41;
    public UIToggle button42;

    /// <summary>
    /// The correct choice for each question, 1 or 2, set in the inspector; at the default 0,
    /// neither choice ever marks that question right.
    /// </summary>
    public int isAnswer_num1 = 0;
    public int isAnswer_num2 = 0;
    public int isAnswer_num3 = 0;
    public int isAnswer_num4 = 0;

    public GameObject answerObject;

    void Awake() {
        // enabled is this component's own flag, so a disabled component leaves the shared
        // animation system's auto-play and speed settings alone.
        if (enabled) {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
        // The popup starts hidden and is turned on only after the coroutine below has moved it
        // out, one second later.
        SuccessImage.SetActive(false);
        StartCoroutine (ExitSuccessImageIntro ());
    }

    IEnumerator ExitSuccessImageIntro() {
        yield return new WaitForSeconds (1f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        SuccessImage.SetActive(true);
    }
    // Use this for initialization
    void Start () {
        audio = GetComponent<AudioSource>();

        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        isAnswer4 = false;

        // Submit stays disabled until every question has been answered through the toggle
        // handlers.
        submitButton.isEnabled = false;

        answerObject.SetActive (false);
    }

    public void OnButtonSubmit()
    {
        // Correctness comes from the flags the answer handlers set, so a question answered wrongly
        // and then switched to the right choice counts as right.
        if (isAnswer1 == true && isAnswer2 == true && isAnswer3 == true && isAnswer4 == true)
        {
            Debug.Log("Correct");

            StartCoroutine(CorrectSuccess());
        }
            
        else {
            StartCoroutine(Incorrect());
            Debug.Log("try again !!!!!!");
        }
        
    }

    IEnumerator CorrectSuccess()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
        SuccessImage.SetActive(true);
        // The popup is shown at once with its sprite, then after 0.5 s it animates in along with
        // the sound; ExitSuccessImage moves it out three seconds after that.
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
    public void OnButtonReveal()
    {
        // Submit is disabled here, but the answered flags stay set, so any later toggle press
        // turns it back on.
        answerObject.SetActive (true);
        submitButton.isEnabled = false;
    }
    public void OnButtonReset()
    {
        // The toggles, the answered flags and the correctness flags are all cleared, which returns
        // the quiz to the state Start sets up.
        button11.Set (false);
        button12.Set (false);
        button21.Set (false);
        button22.Set (false);
        button31.Set (false);
        button32.Set (false);
        button41.Set (false);
        button42.Set (false);

        Answer1 = false;
        Answer2 = false;
        Answer3 = false;
        Answer4 = false;

        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        isAnswer4 = false;

        submitButton.isEnabled = false;
        answerObject.SetActive (false);
    }
    public void OnButtonAnswer1_1()
    {
        // The question is marked answered before the check, so the last question to be answered is
        // the one that enables submit; with questions 2 to 4 already answered, picking here turns
        // submit on.
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true) 
        {
            submitButton.isEnabled = true;
        }
        // Resetting to false first means that switching from the right choice to the wrong one
        // clears the mark; with isAnswer_num1 = 1 this choice sets it true, and choice two leaves
        // it false.
        isAnswer1 = false;
        if (isAnswer_num1 == 1)
        {
            isAnswer1 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);

    }
    public void OnButtonAnswer1_2()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer1 = false;
        if (isAnswer_num1 == 2)
        {
            isAnswer1 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);
    }
    public void OnButtonAnswer2_1()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true) 
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
        if (isAnswer_num2 == 1)
        {
            isAnswer2 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);
    }
    public void OnButtonAnswer2_2()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
        if (isAnswer_num2 == 2)
        {
            isAnswer2 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);
    }
    public void OnButtonAnswer3_1()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true) 
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
        if (isAnswer_num3 == 1)
        {
            isAnswer3 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);

    }
    public void OnButtonAnswer3_2()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
        if (isAnswer_num3 == 2)
        {
            isAnswer3 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);
    }
    public void OnButtonAnswer4_1()
    {
        Answer4 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true) 
        {
            submitButton.isEnabled = true;
        }
        isAnswer4 = false;
        if (isAnswer_num4 == 1)
        {
            isAnswer4 = true;
        }
    }
    public void OnButtonAnswer4_2()
    {
        Answer4 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true && Answer4 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer4 = false;
        if (isAnswer_num4 == 2)
        {
            isAnswer4 = true;
        }
        Debug.Log("isAnswer1 " + isAnswer1 +" isAnswer2 " + isAnswer2 + " isAnswer3 " + isAnswer3);
    }
    public void OnButtonSound1()
    {
        audio.clip = audioclip_01;
        audio.Play ();
    }
    public void OnButtonSound2()
    {
        audio.clip = audioclip_02;
        audio.Play ();
    }
    public void OnButtonSound3()
    {
        audio.clip = audioclip_03;
        audio.Play ();
    }
    public void OnButtonSound4()
    {
        audio.clip = audioclip_04;
        audio.Play ();
    }
}
