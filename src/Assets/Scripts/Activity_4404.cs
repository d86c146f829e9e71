/*
 * Checks three typed answers. Labels start empty, OnInput enables submit once all three hold text,
 * and OnButtonSubmit compares each with its answerString by exact string equality before showing a
 * correct or sorry popup with sound. Awake hides the popup, and one second later moves it out and
 * reactivates it, so from then on it is active but in its moved-out state.
 */
using UnityEngine;
using System.Collections;

public class Activity_4404 : MonoBehaviour
{
    AudioSource audio;

    public AudioClip correctSound;              //정답사운드
    public AudioClip wrongSound;                //오답사운드

    public GEAnimNGUI SuccessImageAni;          //정답
    public GameObject SuccessImage;

    public UIButton submitButton;               //submitButton
    public UIButton revealButton;               //revealButton
    public UIButton resetButton;                //resetButton

    public UILabel answer1;                     //인풋결과값
    public UILabel answer2;
    public UILabel answer3;

    public string answerString1;                //문제 정답1
    public string answerString2;                //문제 정답2
    public string answerString3;                //문제 정답3

    void Awake()
    {
        if (enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }

        SuccessImage.SetActive(false);

        // The 1 s delay counts from Awake; until it ends the popup stays inactive.
        StartCoroutine(ExitSuccessImageIntro());
    }

    IEnumerator ExitSuccessImageIntro()
    {
        yield return new WaitForSeconds(1f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        SuccessImage.SetActive(true);
    }

	void Start ()
    {
        audio = GetComponent<AudioSource>();

        submitButton.isEnabled = false;

        answer1.text = string.Empty;
        answer2.text = string.Empty;
        answer3.text = string.Empty;
    }

    /// <summary>
    /// Only enables, never disables, so submit is turned off only by Start, Reveal or Reset.
    /// </summary>
    public void OnInput()
    {
        if (answer1.text != string.Empty && answer2.text != string.Empty && answer3.text != string.Empty)
        {
            submitButton.isEnabled = true;
        }
    }

    public void OnButtonSubmit()
    {
        // Example: with expected "a", "b", "c" and labels "a", "b", "C", the third comparison
        // fails and wrongSound plays.
        if (answer1.text == answerString1 && answer2.text == answerString2 && answer3.text == answerString3)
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
    /// The sprite changes at once, but MoveIn and the sound wait 0.5 s; ExitSuccessImage then moves
    /// the popup out after another 3 s.
    /// </summary>
    IEnumerator CorrectSuccess()
    {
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
        yield return new WaitForSeconds(3f);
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
        yield return new WaitForSeconds(3f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    /// <summary>
    /// Submit is disabled here even though all labels now hold text; the next OnInput enables it
    /// again.
    /// </summary>
    public void OnButtonReveal()
    {
        answer1.text = answerString1;
        answer2.text = answerString2;
        answer3.text = answerString3;

        submitButton.isEnabled = false;
    }

    public void OnButtonReset()
    {
        answer1.text = string.Empty;
        answer2.text = string.Empty;
        answer3.text = string.Empty;

        submitButton.isEnabled = false;
    }
}
