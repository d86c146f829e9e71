/*
 * Runs a three-row choice activity in which each row has five UIToggles and one correct choice.
 * Each choice's handler marks its row as answered in Answer1–3 and records in isAnswer1–3 whether
 * that choice is correct. Once all three rows are answered, submit is enabled. OnButtonSubmit then
 * starts one of two coroutine chains on the shared SuccessImage: set the sprite, slide it in with
 * a sound, and slide it out three seconds later. Reveal selects the correct toggles, and Reset
 * clears the toggles and every flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ContinuousLine;

/// <summary>
/// 負責管理Unit01 - Activity_0504的邏輯控制相關
/// </summary>
public class Activity_0504 : MonoBehaviour
{
    /// <summary>
    /// 音效播放源
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// correctAudio
    /// </summary>
    public AudioClip correctSound;

    /// <summary>
    /// wrongAudio
    /// </summary>
    public AudioClip wrongSound;

    /// <summary>
    /// SuccessImage移動的動畫
    /// </summary>
    public GEAnimNGUI SuccessImageAni;

    /// <summary>
    /// SuccessImage
    /// </summary>
    public GameObject SuccessImage;

    //按鈕判斷
    private bool isAnswer1;
    private bool isAnswer2;
    private bool isAnswer3;
    /// <summary>
    /// Answer1 to Answer3 only record that some choice was made in each row. isAnswer1 to isAnswer3
    /// record whether the latest choice in that row was the correct one.
    /// </summary>
    private bool Answer1;
    private bool Answer2;
    private bool Answer3;

    //按鈕綁定
    public UIButton submitButton;//提交答案
    public UIButton revealButton;//顯示答案
    public UIButton resetButton;//修改答案
    /// <summary>
    /// Each name gives the row, then the choice. Reveal selects button12, button25 and button34,
    /// which match OnButtonAnswer1_2, 2_5 and 3_4, the only handlers that set their row's isAnswer
    /// to true.
    /// </summary>
    public UIToggle button11;
    public UIToggle button12;
    public UIToggle button13;
    public UIToggle button14;
    public UIToggle button15;
    public UIToggle button21;
    public UIToggle button22;
    public UIToggle button23;
    public UIToggle button24;
    public UIToggle button25;
    public UIToggle button31;
    public UIToggle button32;
    public UIToggle button33;
    public UIToggle button34;
    public UIToggle button35;  
    
    //指定正確答案
    public int isAnswer_num1 = 2;
    public int isAnswer_num2 = 5;
    public int isAnswer_num3 = 4;

    /// <summary>
    /// 開始動畫
    /// </summary>
    void Awake()
    {
        // The shared GUIAnimSystemNGUI instance's global settings change only when this component
        // is enabled.
        if (this.enabled == true)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
        }
        // SuccessImage starts inactive and moved out, so the first MoveIn in a result coroutine
        // begins from the moved-out position.
        SuccessImage.SetActive(false);

        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

    }

    void Start()
    {
        audio = GetComponent<AudioSource>();
        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        submitButton.isEnabled = false;
    }

    public void OnButtonSubmit()
    {      
        // Only the isAnswer flags decide the result. Choosing 1_2, 2_5 and 3_4 is judged correct.
        // Switching row 1 to 1_3 afterwards sets isAnswer1 to false, and the same submit then
        // gives Incorrect.
        if (isAnswer1 == true && isAnswer2 == true && isAnswer3 == true)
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

    IEnumerator CorrectSuccess()
    {
        // Both result chains differ only in sprite name, clip and exit coroutine. The image is
        // activated, waits 0.5 seconds, moves in, and moves out 3 seconds later. It is left active
        // after moving out.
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
        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    IEnumerator Incorrect()
    {
        // Uses the same timing as CorrectSuccess, with the sorry sprite and wrongSound.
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
        
        yield return new WaitForSeconds(3.0f);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    public void OnButtonReveal()
    {
        // Every toggle is cleared before the three correct ones are set, so an earlier choice in a
        // row does not stay selected beside the answer. Submit is disabled, but the Answer and
        // isAnswer flags are not touched here.
        button11.Set(false);
        button12.Set(false);
        button13.Set(false);
        button14.Set(false);
        button15.Set(false);

        button21.Set(false);
        button22.Set(false);
        button23.Set(false);
        button24.Set(false);
        button25.Set(false);

        button31.Set(false);
        button32.Set(false);
        button33.Set(false);
        button34.Set(false);
        button35.Set(false);

        //Answer
        button12.Set(true);
        button25.Set(true);
        button34.Set(true);

        submitButton.isEnabled = false;
    }


    /// <summary>
    /// Returns to the state Start leaves: no toggle selected, all six flags false and submit
    /// disabled.
    /// </summary>
    public void OnButtonReset()
    {
        button11.Set(false);
        button12.Set(false);
        button13.Set(false);
        button14.Set(false);
        button15.Set(false);
        button21.Set(false);
        button22.Set(false);
        button23.Set(false);
        button24.Set(false);
        button25.Set(false);
        button31.Set(false);
        button32.Set(false);
        button33.Set(false);
        button34.Set(false);
        button35.Set(false);

        Answer1 = false;
        Answer2 = false;
        Answer3 = false;
        isAnswer1 = false;
        isAnswer2 = false;
        isAnswer3 = false;
        submitButton.isEnabled = false;
    }

    #region 按鈕群
    /// <summary>
    /// All fifteen handlers follow one pattern. Each sets its row's Answer flag, enables submit if
    /// all three rows are now answered, and then overwrites its row's isAnswer. Because the row
    /// flag is set before the check, whichever row is answered last is the one that enables submit.
    /// </summary>
    public void OnButtonAnswer1_1()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer1 = false;
    }

    public void OnButtonAnswer1_2()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        // This is the only row-1 handler that sets isAnswer1 to true.
        isAnswer1 = true;
    }

    public void OnButtonAnswer1_3()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer1 = false;
    }

    public void OnButtonAnswer1_4()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer1 = false;
    }

    public void OnButtonAnswer1_5()
    {
        Answer1 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer1 = false;
    }

    public void OnButtonAnswer2_1()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
    }

    public void OnButtonAnswer2_2()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
    }

    public void OnButtonAnswer2_3()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
    }

    public void OnButtonAnswer2_4()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer2 = false;
    }

    public void OnButtonAnswer2_5()
    {
        Answer2 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        // In row 2, only choice 5 sets isAnswer2 to true.
        isAnswer2 = true;
    }

    public void OnButtonAnswer3_1()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
    }

    public void OnButtonAnswer3_2()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
    }

    public void OnButtonAnswer3_3()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
    }

    public void OnButtonAnswer3_4()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        // In row 3, only choice 4 sets isAnswer3 to true.
        isAnswer3 = true;
    }

    public void OnButtonAnswer3_5()
    {
        Answer3 = true;
        if (Answer1 == true && Answer2 == true && Answer3 == true)
        {
            submitButton.isEnabled = true;
        }
        isAnswer3 = false;
    }
    #endregion
}
