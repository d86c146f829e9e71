/*
 * Runs a fill-in activity with eight UILabel answers compared against eight configured strings.
 * OnInput turns Submit on once every label is non-empty. Submit shows a correct or sorry popup on
 * SuccessImage that slides in after 0.5 seconds, plays a sound and slides out 3 seconds later.
 * Reveal writes the expected strings into the labels and Reset empties them, and both turn Submit
 * off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Activity_3203 : MonoBehaviour {

    private AudioSource audio;

    public AudioClip correctSound;
    public AudioClip wrongSound;


    public GEAnimNGUI SuccessImageAni;
    public GameObject SuccessImage;

    public UIButton submitButton;
    public UIButton revealButton;
    public UIButton resetButton;
    public UILabel answer1;
    public UILabel answer2;
    public UILabel answer3;
    public UILabel answer4;
    public UILabel answer5;
    public UILabel answer6;
    public UILabel answer7;
    public UILabel answer8;


    /// <summary>
    /// Expected answers are compared with ==, so matching is exact and case-sensitive: "Cat" typed
    /// against "cat" counts as wrong.
    /// </summary>
    public string answerString1;
    public string answerString2;
    public string answerString3;
    public string answerString4;
    public string answerString5;
    public string answerString6;
    public string answerString7;
    public string answerString8;


    void Awake()
    {
        if (this.enabled == true)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
        }
        SuccessImage.SetActive(false);
        SuccessImage.SetActive(false);

        // The popup is hidden here, then a second later moved out and reactivated, so it is active
        // but off-screen before any Submit.
        StartCoroutine(ExitSuccessImageIntro());
    }

    private IEnumerator ExitSuccessImageIntro()
    {
        yield return new WaitForSeconds(1.0f);

        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        SuccessImage.SetActive(true);

    }


    void Start()
    {
        audio = GetComponent<AudioSource>();
        submitButton.isEnabled = false;

        answer1.text = string.Empty;
        answer2.text = string.Empty;
        answer3.text = string.Empty;
        answer4.text = string.Empty;
        answer5.text = string.Empty;
        answer6.text = string.Empty;
        answer7.text = string.Empty;
        answer8.text = string.Empty;
    }

    public void OnInput()
    {
        // This only turns Submit on; emptying a field afterwards does not turn it off again.
        if (answer1.text != string.Empty && answer2.text != string.Empty && answer3.text != string.Empty && answer4.text != string.Empty
            && answer5.text != string.Empty && answer6.text != string.Empty && answer7.text != string.Empty && answer8.text != string.Empty) {

            submitButton.isEnabled = true;
        }

    }

    //Submit Button
    public void OnButtonSubmit()
    {

        // All eight must match, and one mismatch shows the sorry popup; Submit stays enabled
        // afterwards, so answers can be changed and submitted again.
        if (answer1.text == answerString1 && answer2.text == answerString2 && answer3.text == answerString3 && answer4.text == answerString4
            && answer5.text == answerString5 && answer6.text == answerString6 && answer7.text == answerString7 && answer8.text == answerString8)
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


    private IEnumerator CorrectSuccess()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
        SuccessImage.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = correctSound;
        audio.Play();
        // Chaining the exit makes the popup slide out 3.5 seconds after Submit in total (0.5 +
        // 3.0).
        StartCoroutine(ExitSuccessImage());

    }

    private IEnumerator ExitSuccessImage()
    {

        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    private IEnumerator Incorrect()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
        SuccessImage.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = wrongSound;
        audio.Play();
        StartCoroutine(ExitFailImage());
    }
    private IEnumerator ExitFailImage()
    {

        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }



    //Reveal button
    public void OnButtonReveal()
    {
       
        answer1.text = answerString1;
        answer2.text = answerString2;
        answer3.text = answerString3;
        answer4.text = answerString4;
        answer5.text = answerString5;
        answer6.text = answerString6;
        answer7.text = answerString7;
        answer8.text = answerString8;
        // Submit is turned off after revealing; only a later OnInput call with all labels filled
        // turns it on again.
        submitButton.isEnabled = false;
    }


    //Reset Button
    public void OnButtonReset()
    {
        // Empty labels are what OnInput checks, so after Reset, Submit stays off until all eight
        // are filled again.
        answer1.text = string.Empty;
        answer2.text = string.Empty;
        answer3.text = string.Empty;
        answer4.text = string.Empty;
        answer5.text = string.Empty;
        answer6.text = string.Empty;
        answer7.text = string.Empty;
        answer8.text = string.Empty;
        submitButton.isEnabled = false;
    }
}
