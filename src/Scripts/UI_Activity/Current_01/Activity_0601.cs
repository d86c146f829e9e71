using UnityEngine;
using ContinuousLine;

/// <summary>
/// 負責管理Unit06 - Activity_0601的邏輯控制相關
/// 實作動畫數據
/// </summary>
public class Activity_0601 : MonoBehaviour
{
    /// <summary>
    /// 太陽系的音效
    /// </summary>
    public AudioClip audioclip_01;

    /// <summary>
    /// 行星的音效
    /// </summary>
    public AudioClip audioclip_02;

    /// <summary>
    /// 衛星的音效
    /// </summary>
    public AudioClip audioclip_03;

    /// <summary>
    /// 流星的音效
    /// </summary>
    public AudioClip audioclip_04;

    /// <summary>
    /// 彗星的音效
    /// </summary>
    public AudioClip audioclip_05;

    /// <summary>
    /// 小行星的音效
    /// </summary>
    public AudioClip audioclip_06;

    /// <summary>
    /// 星系的音效
    /// </summary>
    public AudioClip audioclip_07;

    /// <summary>
    /// 星團的音效
    /// </summary>
    public AudioClip audioclip_08;

    /// <summary>
    /// 星雲的音效
    /// </summary>
    public AudioClip audioclip_09;

    /// <summary>
    /// 音效播放源
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// 動畫Animator
    /// </summary>
    public Animator activity_animator;

    /// <summary>
    /// 播放與暫停按鈕綁定(用來做按鈕再按一次的切換)
    /// </summary>
    public UIButton button_play_pause;

    /// <summary>
    /// 是否正在播放動畫
    /// </summary>
    private bool isPlay = true;

    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// 按下播放按鈕產生的聲音
    /// </summary>
    public void OnButtonSound1()
    {
        // Setting a new clip and calling Play cuts off any clip still playing from this source, so
        // only the last pressed term is heard.
        audio.clip = audioclip_01;
        audio.Play();
    }

    public void OnButtonSound2()
    {
        audio.clip = audioclip_02;
        audio.Play();
    }

    public void OnButtonSound3()
    {
        audio.clip = audioclip_03;
        audio.Play();
    }

    public void OnButtonSound4()
    {
        audio.clip = audioclip_04;
        audio.Play();
    }

    public void OnButtonSound5()
    {
        audio.clip = audioclip_05;
        audio.Play();
    }

    public void OnButtonSound6()
    {
        audio.clip = audioclip_06;
        audio.Play();
    }

    public void OnButtonSound7()
    {
        audio.clip = audioclip_07;
        audio.Play();
    }

    public void OnButtonSound8()
    {
        audio.clip = audioclip_08;
        audio.Play();
    }

    public void OnButtonSound9()
    {
        audio.clip = audioclip_09;

        audio.Play();
    }

    /// <summary>
    /// 按下重播動畫
    /// </summary>
    public void OnButtonReset()
    {
        // The trigger does not change the animator speed, so while paused the restarted animation
        // stays still until Play is pressed.
        activity_animator.SetTrigger("anistart");
    }

    /// <summary>
    /// 按下動畫的播放與暫停
    /// </summary>
    public void OnButtonPlayPause()
    {
        Debug.Log("isPaly : " + isPlay);
        // isPlay starts true, matching an animator running at speed 1. The button shows the pause
        // sprite while playing and the play sprite while stopped.
        if (!isPlay)
        {
            isPlay = true;
            activity_animator.speed = 1;
            button_play_pause.normalSprite = "button_ani_pause";

        }
        else
        {
            isPlay = false;
            activity_animator.speed = 0;
            button_play_pause.normalSprite = "button_ani_play";
        }
    }
}
