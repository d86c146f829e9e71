/*
 * Runs a four-question true/false quiz on NGUI widgets, with two toggles per question. Each toggle
 * handler records three things: that its question has a pick, whether the pick matches the key in
 * isAnswer_num1..4, and which option was picked, stored as a 1/0 pair in PlayerPrefs. Submit stays
 * disabled until all four questions have a pick. OnButtonSubmit then shows a correct or sorry
 * popup with a sound, checks each right option and places a cross on each wrong pick, reading the
 * picks back from PlayerPrefs. Reset clears everything, and Reveal runs Reset and then shows only
 * the key.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

using UnityEngine;

using Object = UnityEngine.Object;

public class Activity_TrueFalse_0503 : MonoBehaviour {

    private AudioSource audio;
    public AudioClip correctSound;
    public AudioClip wrongSound;

    public GEAnimNGUI SuccessImageAni;
    public GameObject SuccessImage;

    /// <summary>
    /// True while the current pick of question n matches its key; set by the OnButtonAnswer
    /// handlers and read by OnButtonSubmit.
    /// </summary>
    bool isAnswer1;
    bool isAnswer2;
    bool isAnswer3;
    bool isAnswer4;

    public UIButton submitButton;
    public UIButton revealButton;
    public UIButton resetButton;

    /// <summary>
    /// Key per question, set in the Inspector: 1 means the first toggle is right, 2 the second.
    /// Check placement treats any value other than 1 as the second option, while scoring needs
    /// exactly 2 for it.
    /// </summary>
    public int isAnswer_num1;
    public int isAnswer_num2;
    public int isAnswer_num3;
    public int isAnswer_num4;

    /// <summary>
    /// Crosses come in pairs: sprites 2n-1 and 2n mark the first and second option of question n.
    /// </summary>
    public GameObject wrongSprite1;
    public GameObject wrongSprite2;
    public GameObject wrongSprite3;
    public GameObject wrongSprite4;
    public GameObject wrongSprite5;
    public GameObject wrongSprite6;
    public GameObject wrongSprite7;
    public GameObject wrongSprite8;

    /// <summary>
    /// Same pairing as the crosses; each switches between the check_answer_bg and
    /// activity_answer_check sprites.
    /// </summary>
    public UISprite checkAnswer1;
    public UISprite checkAnswer2;
    public UISprite checkAnswer3;
    public UISprite checkAnswer4;
    public UISprite checkAnswer5;
    public UISprite checkAnswer6;
    public UISprite checkAnswer7;
    public UISprite checkAnswer8;

    /// <summary>
    /// buttonNM is option M of question N; this script only clears them, in OnButtonReset.
    /// </summary>
    public UIToggle button11;
    public UIToggle button12;
    public UIToggle button21;
    public UIToggle button22;
    public UIToggle button31;
    public UIToggle button32;
    public UIToggle button41;
    public UIToggle button42;

    /// <summary>
    /// True once question n has any pick. Changing the pick keeps it set; only OnButtonReset clears
    /// it.
    /// </summary>
    bool answer1;
    bool answer2;
    bool answer3;
    bool answer4;

	void Awake()
	{
        // Settings on the shared GUIAnimSystemNGUI instance change only when this component is
        // enabled at Awake.
        if (this.enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }

        SuccessImage.SetActive(false);

        StartCoroutine(ExitSuccessImageIntro());
    }

    /// <summary>
    /// After one second the popup is put through its out animation and then reactivated, so later
    /// MoveIn calls start from that state.
    /// </summary>
    IEnumerator ExitSuccessImageIntro() {
        yield return new WaitForSeconds(1f);

        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        SuccessImage.SetActive(true);
    }

	// Use this for initialization
	void Start () {
        // Expects the AudioSource on this same GameObject; both result coroutines play through it.
        audio = GetComponent<AudioSource>();

        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        isAnswer4 = false;
        // Submit stays off until every question has a pick.
        submitButton.isEnabled = false;

        wrongSprite1.SetActive(false);
        wrongSprite2.SetActive(false);
        wrongSprite3.SetActive(false);
        wrongSprite4.SetActive(false);
        wrongSprite5.SetActive(false);
        wrongSprite6.SetActive(false);
        wrongSprite7.SetActive(false);
        wrongSprite8.SetActive(false);
    }

    public void OnButtonSubmit()
    {
        // The verdict uses the in-memory flags, while the markers below use the PlayerPrefs picks.
        if( isAnswer1 && isAnswer2 && isAnswer3 && isAnswer4)
        {
            Debug.Log("Correct");
            StartCoroutine(CorrectSuccess());
        }
        else
        {
            StartCoroutine(Incorrect());
            Debug.Log("try again !!!!!!");
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so a question with no stored pick gets
        // no cross.
        int picked1_1 = PlayerPrefs.GetInt("isAnswer1_1");
        int picked1_2 = PlayerPrefs.GetInt("isAnswer1_2");

        int picked2_1 = PlayerPrefs.GetInt("isAnswer2_1");
        int picked2_2 = PlayerPrefs.GetInt("isAnswer2_2");

        int picked3_1 = PlayerPrefs.GetInt("isAnswer3_1");
        int picked3_2 = PlayerPrefs.GetInt("isAnswer3_2");

        int picked4_1 = PlayerPrefs.GetInt("isAnswer4_1");
        int picked4_2 = PlayerPrefs.GetInt("isAnswer4_2");

        // Crosses from an earlier submit are hidden first, so only the current picks get marked.
        wrongSprite1.SetActive(false);
        wrongSprite2.SetActive(false);
        wrongSprite3.SetActive(false);
        wrongSprite4.SetActive(false);
        wrongSprite5.SetActive(false);
        wrongSprite6.SetActive(false);
        wrongSprite7.SetActive(false);
        wrongSprite8.SetActive(false);

        // Example: with isAnswer_num1 = 1 and picked1_2 = 1, checkAnswer1 gets the check and
        // wrongSprite2 covers the picked option. With isAnswer_num1 = 2 and picked1_1 = 1,
        // checkAnswer2 gets the check and wrongSprite1 appears.
        if (isAnswer_num1 == 1)
        { 
            checkAnswer1.spriteName = "activity_answer_check"; 
            if (picked1_2 == 1)
            {
                wrongSprite2.SetActive(true);
            }
        }
        else
        {
            checkAnswer2.spriteName = "activity_answer_check";
            if (picked1_1 == 1)
            {
                wrongSprite1.SetActive(true); 
            }
        }

        // Question 2 uses checkAnswer3/4 and wrongSprite3/4, offset by two from question 1;
        // questions 3 and 4 continue the pattern.
        if (isAnswer_num2 == 1)
        { 
            checkAnswer3.spriteName = "activity_answer_check";
            if (picked2_2 == 1)
            {
                wrongSprite4.SetActive(true);
            }
        }
        else
        {
            checkAnswer4.spriteName = "activity_answer_check";
            if (picked2_1 == 1)
            {
                wrongSprite3.SetActive(true);
            }
        }

        if (isAnswer_num3 == 1)
        {
            checkAnswer5.spriteName = "activity_answer_check";
            if (picked3_2 == 1)
            {
                wrongSprite6.SetActive(true);
            }
        }
        else
        {
            checkAnswer6.spriteName = "activity_answer_check";
            if (picked3_1 == 1)
            {
                wrongSprite5.SetActive(true);
            }
        }

        if (isAnswer_num4 == 1)
        {
            checkAnswer7.spriteName = "activity_answer_check";
            if (picked4_2 == 1)
            {
                wrongSprite8.SetActive(true);
            }
        }
        else
        {
            checkAnswer8.spriteName = "activity_answer_check";
            if (picked4_1 == 1)
            {
                wrongSprite7.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Timeline: the sprite is swapped and the image shown at once; the slide-in and sound come
    /// after 0.5 s, and the slide-out follows 3 s later through ExitSuccessImage.
    /// </summary>
    IEnumerator CorrectSuccess()
    {
        // One GameObject serves both outcomes; only its UISprite name differs.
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

    /// <summary>
    /// Mirrors CorrectSuccess with the sorry sprite and wrongSound, on the same 0.5 s and 3 s
    /// delays.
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

    IEnumerator ExitFailImage()
    {
        yield return new WaitForSeconds(3f);

        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    /// <summary>
    /// Reset runs first, clearing toggles, crosses, stored picks and the submit state before the
    /// key is shown, so the player must answer all four again to submit.
    /// </summary>
    public void OnButtonReveal()
    {
        OnButtonReset();
        
        if (isAnswer_num1 == 1)
        { checkAnswer1.spriteName = "activity_answer_check"; } else { checkAnswer2.spriteName = "activity_answer_check"; }
        if (isAnswer_num2 == 1)
        { checkAnswer3.spriteName = "activity_answer_check"; } else { checkAnswer4.spriteName = "activity_answer_check"; }
        if (isAnswer_num3 == 1)
        { checkAnswer5.spriteName = "activity_answer_check"; } else { checkAnswer6.spriteName = "activity_answer_check"; }
        if (isAnswer_num4 == 1)
        { checkAnswer7.spriteName = "activity_answer_check"; } else { checkAnswer8.spriteName = "activity_answer_check"; }

    }

    /// <summary>
    /// Puts the quiz back into its Start state and also zeroes the stored picks.
    /// </summary>
    public void OnButtonReset()
    {
        button11.Set(false);
        button12.Set(false);
        button21.Set(false);
        button22.Set(false);
        button31.Set(false);
        button32.Set(false);
        button41.Set(false);
        button42.Set(false);

        checkAnswer1.spriteName = "check_answer_bg";
        checkAnswer2.spriteName = "check_answer_bg";
        checkAnswer3.spriteName = "check_answer_bg";
        checkAnswer4.spriteName = "check_answer_bg";
        checkAnswer5.spriteName = "check_answer_bg";
        checkAnswer6.spriteName = "check_answer_bg";
        checkAnswer7.spriteName = "check_answer_bg";
        checkAnswer8.spriteName = "check_answer_bg";

        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        isAnswer4 = false;
        answer1 = false;
        answer2 = false;
        answer3 = false;
        answer4 = false;
        submitButton.isEnabled = false;

        wrongSprite1.SetActive(false);
        wrongSprite2.SetActive(false);
        wrongSprite3.SetActive(false);
        wrongSprite4.SetActive(false);
        wrongSprite5.SetActive(false);
        wrongSprite6.SetActive(false);
        wrongSprite7.SetActive(false);
        wrongSprite8.SetActive(false);

        // OnButtonSubmit reads picks from PlayerPrefs, which persist outside this component and
        // are global to the app. Zeroing them stops an earlier selection, or another script using
        // the same key names, from producing crosses.
        PlayerPrefs.SetInt("isAnswer1_1", 0);
        PlayerPrefs.SetInt("isAnswer1_2", 0);

        PlayerPrefs.SetInt("isAnswer2_1", 0);
        PlayerPrefs.SetInt("isAnswer2_2", 0);

        PlayerPrefs.SetInt("isAnswer3_1", 0);
        PlayerPrefs.SetInt("isAnswer3_2", 0);

        PlayerPrefs.SetInt("isAnswer4_1", 0);
        PlayerPrefs.SetInt("isAnswer4_2", 0);
    }

    /// <summary>
    /// Marks question 1 answered and enables submit if it was the last open question. It scores the
    /// pick against key 1 and stores 1/0, so only one option of the pair reads as picked.
    /// </summary>
    public void OnButtonAnswer1_1()
    {
        answer1 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer1 = false;
        if (isAnswer_num1 == 1)
        {
            isAnswer1 = true;
        }


        PlayerPrefs.SetInt("isAnswer1_1", 1);
        PlayerPrefs.SetInt("isAnswer1_2", 0);
    }
    /// <summary>
    /// Counts as correct only when the key is exactly 2. Storing 0/1 overwrites a previous
    /// first-option pick, so a switch is reflected at submit.
    /// </summary>
    public void OnButtonAnswer1_2()
    {
        answer1 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer1 = false;
        if (isAnswer_num1 == 2)
        {
            isAnswer1 = true;
        }

        PlayerPrefs.SetInt("isAnswer1_1", 0);
        PlayerPrefs.SetInt("isAnswer1_2", 1);
    }

    /// <summary>
    /// Same pattern for question 2, using answer2, isAnswer2 and the isAnswer2_* keys.
    /// </summary>
    public void OnButtonAnswer2_1()
    {
        answer2 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer2 = false;
        if (isAnswer_num2 == 1)
        {
            isAnswer2 = true;
        }

        PlayerPrefs.SetInt("isAnswer2_1", 1);
        PlayerPrefs.SetInt("isAnswer2_2", 0);
    }
    public void OnButtonAnswer2_2()
    {
        answer2 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer2 = false;
        if (isAnswer_num2 == 2)
        {
            isAnswer2 = true;
        }

        PlayerPrefs.SetInt("isAnswer2_1", 0);
        PlayerPrefs.SetInt("isAnswer2_2", 1);
    }

    /// <summary>
    /// Question 3 handlers, using answer3, isAnswer3 and the isAnswer3_* keys.
    /// </summary>
    public void OnButtonAnswer3_1()
    {
        answer3 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer3 = false;
        if (isAnswer_num3 == 1)
        {
            isAnswer3 = true;
        }

        PlayerPrefs.SetInt("isAnswer3_1", 1);
        PlayerPrefs.SetInt("isAnswer3_2", 0);
    }
    public void OnButtonAnswer3_2()
    {
        answer3 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer3 = false;
        if (isAnswer_num3 == 2)
        {
            isAnswer3 = true;
        }

        PlayerPrefs.SetInt("isAnswer3_1", 0);
        PlayerPrefs.SetInt("isAnswer3_2", 1);
    }

    /// <summary>
    /// Question 4 handlers; picking here can be the step that enables submit if the other three are
    /// already answered.
    /// </summary>
    public void OnButtonAnswer4_1()
    {
        answer4 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer4 = false;
        if (isAnswer_num4 == 1)
        {
            isAnswer4 = true;
        }

        PlayerPrefs.SetInt("isAnswer4_1", 1);
        PlayerPrefs.SetInt("isAnswer4_2", 0);
    }
    public void OnButtonAnswer4_2()
    {
        answer4 = true;
        if (answer1 && answer2 && answer3 && answer4)
        {
            submitButton.isEnabled = true;
        }

        isAnswer4 = false;
        if (isAnswer_num4 == 2)
        {
            isAnswer4 = true;
        }

        PlayerPrefs.SetInt("isAnswer4_1", 0);
        PlayerPrefs.SetInt("isAnswer4_2", 1);
    }
}
