using UnityEngine;

public class Activity_4101 : MonoBehaviour                    //버튼별 사운드 활동
{
    public AudioClip audioclip_01;                         //음성자원 버튼1
    public AudioClip audioclip_02;                         //음성자원 버튼2
    public AudioClip audioclip_03;                        //음성자원 버튼3
    public AudioClip audioclip_04;                          //음성자원 버튼4
    public AudioClip audioclip_05;                         //음성자원 버튼5
    public AudioClip audioclip_06;                          //음성자원 버튼6
    AudioSource audio;                                      //AudioSource 입력받음
    public Animator activity_animator;

    public UIButton button_play_pause;
    /// <summary>
    /// Starts true, so the first press pauses the animator.
    /// </summary>
    bool isPlay = true;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();                //AudioSource 컨포넌트 지정
    }


    /// <summary>
    /// Setting a new clip and calling Play cuts off whatever this source was playing.
    /// </summary>
    public void OnButtonSound1()
    {
        audio.clip = audioclip_01;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }
    public void OnButtonSound2()
    {
        audio.clip = audioclip_02;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }
    public void OnButtonSound3()
    {
        audio.clip = audioclip_03;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }
    public void OnButtonSound4()
    {
        audio.clip = audioclip_04;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }
    public void OnButtonSound5()
    {
        audio.clip = audioclip_05;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }
    public void OnButtonSound6()
    {
        audio.clip = audioclip_06;                          //해당 ___버튼을 눌렀을때
        audio.Play();                                       //해당 ___음성클립이 재생됨
    }

    public void OnButtonReset()
    {
        // Only fires the "anistart" trigger. Speed and isPlay are left as they are, so a paused
        // animation stays paused after reset.
        activity_animator.SetTrigger("anistart");
    }

    /// <summary>
    /// Pausing sets the animator speed to 0 rather than stopping it, so resuming carries on from
    /// the same frame. The button sprite shows the action the next press will take.
    /// </summary>
    public void OnButtonPlayPause()
    {
        Debug.Log("isPaly : " + isPlay);
        if (isPlay == false)
        {
            isPlay = true;
            activity_animator.speed = 1f;
            button_play_pause.normalSprite = "button_ani_pause";
        }
        else
        {
            isPlay = false;
            activity_animator.speed = 0f;
            button_play_pause.normalSprite = "button_ani_play";
        }
    }
}
