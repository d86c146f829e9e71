/*
 * Plays one of eight clips set in the inspector on the object's AudioSource when a button is
 * pressed. It also restarts an animation with a trigger, and pauses or resumes that animation
 * while swapping the play/pause button sprite. Start must run before any sound button is used,
 * because it fetches the AudioSource that the handlers share.
 */
using UnityEngine;

public class Activity_2101 : MonoBehaviour {

    public AudioClip audioclip_01;
    public AudioClip audioclip_02;
    public AudioClip audioclip_03;
    public AudioClip audioclip_04;
    public AudioClip audioclip_05;
    public AudioClip audioclip_06;
    public AudioClip audioclip_07;
    public AudioClip audioclip_08;

    AudioSource audio;

    public Animator activity_animator;
    public UIButton button_play_pause;

    /// <summary>
    /// Starts true, so the first press of the play/pause button pauses the animation.
    /// </summary>
    private bool isPlay = true;

    // Use this for initialization
    void Start () {
        audio = GetComponent<AudioSource>();
    }

    public void OnButtonSound1()
    {
        // Every sound handler reuses the one AudioSource, so a new press replaces whatever clip is
        // playing.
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
    public void OnButtonSound5()
    {
        audio.clip = audioclip_05;
        audio.Play ();
    }
    public void OnButtonSound6()
    {
        audio.clip = audioclip_06;
        audio.Play ();
    }
    public void OnButtonSound7()
    {
        audio.clip = audioclip_07;
        audio.Play ();
    }
    public void OnButtonSound8()
    {
        audio.clip = audioclip_08;
        audio.Play ();
    }
    public void OnButtonReset()
    {
        activity_animator.SetTrigger ("anistart");
    }

    public void OnButtonPlayPause()
    {
        Debug.Log("isPaly : " + isPlay);
        if (isPlay == false)
        {
            isPlay = true;
            activity_animator.speed = 1;
            button_play_pause.normalSprite = "button_ani_pause";
        }
        else
        {
            isPlay = false;
            // Speed 0 freezes the animator on its current frame, and setting it back to 1 resumes
            // at the normal rate.
            activity_animator.speed = 0;
            button_play_pause.normalSprite = "button_ani_play";
        }

    }
}
