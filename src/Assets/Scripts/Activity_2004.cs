/*
 * Runs a fill-in activity with six text labels. OnInput keeps submit enabled only while every
 * label is non-empty. Submit compares the six texts with fixed expected strings and shows a
 * correct or sorry popup with a sound, which animates in after half a second and out three seconds
 * later. Reveal writes the expected strings into the labels and reset empties them, and both
 * disable submit.
 */
using UnityEngine;
using System.Collections;

public class Activity_2004 : MonoBehaviour {

    AudioSource audio;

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

    void Awake() {
        if (enabled) {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
        SuccessImage.SetActive(false);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
    // Use this for initialization
    void Start () {
        audio = GetComponent<AudioSource>();
        submitButton.isEnabled = false;
    }

    public void OnInput()
    {
        // Re-evaluated on every call, so clearing any one label after all six are filled turns
        // submit back off.
        if (answer1.text != string.Empty && answer2.text != string.Empty && answer3.text != string.Empty &&  answer4.text != string.Empty && answer5.text != string.Empty && answer6.text != string.Empty)
        {
            submitButton.isEnabled = true;
        }
        else {
            submitButton.isEnabled = false;
        }
    }

    public void OnButtonSubmit()
    {
        // Comparison is exact string equality, so input with extra spaces or a leading zero, such
        // as "03", counts as wrong.
        if (answer1.text == "3" && answer2.text == "1" && answer3.text == "2" && answer4.text == "5" && answer5.text == "3" && answer6.text == "6")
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
        // The popup is turned on immediately with its sprite, then animated in with the sound
        // after 0.5 s.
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
        answer1.text = "3";
        answer2.text = "1";
        answer3.text = "2";
        answer4.text = "5";
        answer5.text = "3";
        answer6.text = "6";

        // Submit is disabled after revealing, but an OnInput call would turn it back on, since all
        // six labels are now filled.
        submitButton.isEnabled = false;
    }
    public void OnButtonReset()
    {
        answer1.text = string.Empty;
        answer2.text = string.Empty;
        answer3.text = string.Empty;
        answer4.text = string.Empty;
        answer5.text = string.Empty;
        answer6.text = string.Empty;


        // Empty labels are the state OnInput treats as incomplete, so submit stays off until all
        // six are filled again.
        submitButton.isEnabled = false;
    }
}
