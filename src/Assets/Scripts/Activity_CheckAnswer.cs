/*
 * Drives a six-question checkmark activity laid out side by side in a scrolling panel. Each button
 * handler first works out the current question from this object's x position in the panel's local
 * space, then acts on the matching Activity_Item: Reset clears it and Reveal marks its correct
 * slot. Submit reads three PlayerPrefs strings, check_01 to check_03, and treats the question as
 * right when the string for its answer slot is "true". One SuccessImage carries the correct and
 * sorry popups, and SetEnableSubmit enables submit from outside.
 */
using UnityEngine;
using System.Collections;

public class Activity_CheckAnswer : MonoBehaviour
{
    public AudioClip correctSound;                              //정답사운드
    public AudioClip wrongSound;                                //오답사운드
    AudioSource audio;

    public GEAnimNGUI SuccessImageAni;                          //정답
    public GameObject SuccessImage;

    /// <summary>
    /// Filled from PlayerPrefs on each submit; index 0 to 2 holds check_01 to check_03.
    /// </summary>
    private string[] isCorrect = new string[3];                 //드래그할 문제에 대한 답 저장
    private UISprite[] isCheck = new UISprite[3];               //드래그할 문제에 대한 채크마크(스프라이스) 저장

    /// <summary>
    /// Correct slot per question, from 1 to 3, used both for CheckMark and as a 1-based index into
    /// isCorrect; any other value throws on submit.
    /// </summary>
    public int answer1;
    public int answer2;
    public int answer3;
    public int answer4;
    public int answer5;
    public int answer6;

    public Activity_Item item1;                                  
    public Activity_Item item2;                                 
    public Activity_Item item3;                                 
    public Activity_Item item4;                                 
    public Activity_Item item5;                                 
    public Activity_Item item6;                                 

    /// <summary>
    /// Keeps its last value when the position falls outside every band; it starts at 0, which hits
    /// the switch default and does nothing.
    /// </summary>
    int currentQuestion;
    public UIPanel questionPanel;
    public UIScrollView questionScrollView;
    public UIButton buttonSubmit;

    void Awake()
    {
        if (enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }

        SuccessImage.SetActive(false);
        // The popup starts inactive; after one second it is moved out and reactivated, and no code
        // in this class deactivates it again.
        StartCoroutine(ExitSuccessImageIntro());
    }

    IEnumerator ExitSuccessImageIntro()
    {
        yield return new WaitForSeconds(1f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        SuccessImage.SetActive(true);
    }

    // Use this for initialization
    void Start ()
    {
        // Requires an AudioSource on this GameObject for the result sounds.
        audio = GetComponent<AudioSource>();

        buttonSubmit.isEnabled = false;

    }

    public void OnButtonReset()
    {
        // Maps this object's world position into the panel's space. The bands below are 1100 units
        // wide starting at -1000, so x = 650 gives question 2 and x = 5000 gives question 6. A
        // boundary value such as 100 goes to the lower question because that test runs first.
        Vector3 localPos = questionPanel.cachedTransform.InverseTransformPoint(transform.position);
        float posX = localPos.x;

        if (posX >= -1000 && posX <= 100)
        {
            currentQuestion = 1;
        }
        else if (posX >= 100 && posX <= 1200)
        {
            currentQuestion = 2;
        }
        else if (posX >= 1200 && posX <= 2300)
        {
            currentQuestion = 3;
        }
        else if (posX >= 2300 && posX <= 3400)
        {
            currentQuestion = 4;
        }
        else if (posX >= 3400 && posX <= 4500)
        {
            currentQuestion = 5;
        }
        else if (posX >= 4500 && posX <= 5600)
        {
            currentQuestion = 6;
        }

        switch (currentQuestion)
        {
            case 1:
                item1.AllClear();
                break;
            case 2:
                item2.AllClear();
                break;
            case 3:
                item3.AllClear();
                break;
            case 4:
                item4.AllClear();
                break;
            case 5:
                item5.AllClear();
                break;
            case 6:
                item6.AllClear();
                break;
            default:
                break;
        }

        // All three slots are written as "false" whichever question was reset, so a later submit
        // reads them as wrong until they are set again.
        PlayerPrefs.SetString("check_01", "false");
        PlayerPrefs.SetString("check_02", "false");
        PlayerPrefs.SetString("check_03", "false");

        buttonSubmit.isEnabled = false;
    }

    public void OnButtonReveal()
    {
        // Same band mapping as OnButtonReset; each handler recomputes currentQuestion rather than
        // relying on its stored value.
        Vector3 localPos = questionPanel.cachedTransform.InverseTransformPoint(transform.position);
        float posX = localPos.x;

        if (posX >= -1000 && posX <= 100)
        {
            currentQuestion = 1;
        }
        else if (posX >= 100 && posX <= 1200)
        {
            currentQuestion = 2;
        }
        else if (posX >= 1200 && posX <= 2300)
        {
            currentQuestion = 3;
        }
        else if (posX >= 2300 && posX <= 3400)
        {
            currentQuestion = 4;
        }
        else if (posX >= 3400 && posX <= 4500)
        {
            currentQuestion = 5;
        }
        else if (posX >= 4500 && posX <= 5600)
        {
            currentQuestion = 6;
        }

        Debug.Log("Revel : CurrentQuestion ==> " + currentQuestion);

        switch (currentQuestion)
        {
            case 1:
                item1.CheckMark(answer1);
                break;
            case 2:
                item2.CheckMark(answer2);
                break;
            case 3:
                item3.CheckMark(answer3);
                break;
            case 4:
                item4.CheckMark(answer4);
                break;
            case 5:
                item5.CheckMark(answer5);
                break;
            case 6:
                item6.CheckMark(answer6);
                break;
            default:
                break;
        }

        buttonSubmit.isEnabled = false;
    }

    public void OnButtonSubmit()
    {
        Vector3 localPos = questionPanel.cachedTransform.InverseTransformPoint(transform.position);
        float posX = localPos.x;

        if (posX >= -1000 && posX <= 100)
        {
            currentQuestion = 1;
        }
        else if (posX >= 100 && posX <= 1200)
        {
            currentQuestion = 2;
        }
        else if (posX >= 1200 && posX <= 2300)
        {
            currentQuestion = 3;
        }
        else if (posX >= 2300 && posX <= 3400)
        {
            currentQuestion = 4;
        }
        else if (posX >= 3400 && posX <= 4500)
        {
            currentQuestion = 5;
        }
        else if (posX >= 4500 && posX <= 5600)
        {
            currentQuestion = 6;
        }

        // Each value is compared with "true" exactly; any other string, including the empty
        // default of an unset key, counts as wrong.
        isCorrect[0] = PlayerPrefs.GetString("check_01");
        isCorrect[1] = PlayerPrefs.GetString("check_02");
        isCorrect[2] = PlayerPrefs.GetString("check_03");

        switch (currentQuestion)
        {
            case 1:
                // Example: answer1 = 2 reads isCorrect[1], the value of check_02, and "true" there
                // takes the correct path.
                if (isCorrect[answer1 - 1] == "true")
                {
                    // Coroutines are started by name here, so renaming CorrectSuccess or Incorrect
                    // breaks these calls at run time rather than at compile time.
                    StartCoroutine("CorrectSuccess");
                    item1.CheckMark(answer1);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    // On a wrong answer the wrong mark is applied first, and the correct slot is
                    // still marked afterwards.
                    item1.CheckWrongMark();
                    item1.CheckMark(answer1);
                }
                break;
            case 2:
                if (isCorrect[answer2 - 1] == "true")
                {
                    StartCoroutine("CorrectSuccess");
                    item2.CheckMark(answer2);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    item2.CheckWrongMark();
                    item2.CheckMark(answer2);
                }
                break;
            case 3:
                if (isCorrect[answer3 - 1] == "true")
                {
                    StartCoroutine("CorrectSuccess");
                    item3.CheckMark(answer3);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    item3.CheckWrongMark();
                    item3.CheckMark(answer3);
                }
                break;
            case 4:
                if (isCorrect[answer4 - 1] == "true")
                {
                    StartCoroutine("CorrectSuccess");
                    item4.CheckMark(answer4);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    item4.CheckWrongMark();
                    item4.CheckMark(answer4);
                }
                break;
            case 5:
                if (isCorrect[answer5 - 1] == "true")
                {
                    StartCoroutine("CorrectSuccess");
                    item5.CheckMark(answer5);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    item5.CheckWrongMark();
                    item5.CheckMark(answer5);
                }
                break;
            case 6:
                if (isCorrect[answer6 - 1] == "true")
                {
                    StartCoroutine("CorrectSuccess");
                    item6.CheckMark(answer6);
                }
                else
                {
                    StartCoroutine("Incorrect");
                    item6.CheckWrongMark();
                    item6.CheckMark(answer6);
                }
                break;
            default:
                break;
        }

        // Submit is disabled after every attempt, right or wrong; SetEnableSubmit is the only
        // place in this class that turns it back on.
        buttonSubmit.isEnabled = false;
    }

    /// <summary>
    /// Swaps the sprite, waits 0.5 s, animates the popup in and plays correctSound, then
    /// ExitSuccessImage animates it out after 3 s more.
    /// </summary>
    IEnumerator CorrectSuccess()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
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
    /// Sorry counterpart of CorrectSuccess with the same 0.5 s and 3 s timing; it also activates
    /// the popup before the wait.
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
    /// OnButtonReset runs right after the Scroll call, so it picks the question from the position
    /// as it stands at that moment.
    /// </summary>
    public void OnButtonNext()
    {
        questionScrollView.Scroll(12);

        OnButtonReset();
    }

    /// <summary>
    /// Same as OnButtonNext, scrolling in the opposite direction.
    /// </summary>
    public void OnButtonPre()
    {
        questionScrollView.Scroll(-12);

        OnButtonReset();
    }

    /// <summary>
    /// Public hook for enabling submit; the button handlers in this class only ever disable it.
    /// </summary>
    public void SetEnableSubmit()
    {
        Debug.Log("Success !!!  submit");
        buttonSubmit.isEnabled = true;
    }
}
