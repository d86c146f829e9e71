/*
 * Picks one of ten clips from the name of the GameObject passed to AudioPlay and plays it on one
 * AudioSource; AudioStop halts whatever that source is playing.
 */
using UnityEngine;

public class Activity_AudioPlay1 : MonoBehaviour                    //버튼별 사운드 활동
{
    public AudioClip audioclip_01;                          //음성자원 버튼1
    public AudioClip audioclip_02;                          //음성자원 버튼2
    public AudioClip audioclip_03;                          //음성자원 버튼3
    public AudioClip audioclip_04;                          //음성자원 버튼4
    public AudioClip audioclip_05;                          //음성자원 버튼5
    public AudioClip audioclip_06;                          //음성자원 버튼6
    public AudioClip audioclip_07;                          //음성자원 버튼7
    public AudioClip audioclip_08;                          //음성자원 버튼8
    public AudioClip audioclip_09;                          //음성자원 버튼9
    public AudioClip audioclip_10;                          //음성자원 버튼10
    AudioSource audio;                                      //AudioSource 입력받음

    // Use this for initialization
    void Start()
    {
        // Both public handlers depend on this lookup, so an AudioSource must sit on this
        // GameObject and Start must run first.
        audio = GetComponent<AudioSource>();                //AudioSource 컨포넌트 지정
    }   

    /// <summary>
    /// Example: an object named "ButtonAudio7" selects audioclip_07. The cases use the
    /// "ButtonAudio" prefix, so a name such as "ButtonSound7" falls to default, and the last
    /// assigned clip plays again.
    /// </summary>
    public void AudioPlay(GameObject go)
    {
        switch (go.name)
        {
            case "ButtonAudio1":
                audio.clip = audioclip_01;
                break;
            case "ButtonAudio2":
                audio.clip = audioclip_02;
                break;
            case "ButtonAudio3":
                audio.clip = audioclip_03;
                break;
            case "ButtonAudio4":
                audio.clip = audioclip_04;
                break;
            case "ButtonAudio5":
                audio.clip = audioclip_05;
                break;
            case "ButtonAudio6":
                audio.clip = audioclip_06;
                break;
            case "ButtonAudio7":
                audio.clip = audioclip_07;
                break;
            case "ButtonAudio8":
                audio.clip = audioclip_08;
                break;
            case "ButtonAudio9":
                audio.clip = audioclip_09;
                break;
            case "ButtonAudio10":
                audio.clip = audioclip_10;
                break;
            default:
                break;
        }
        // Runs after the switch on every call, restarting from the start even when the clip is
        // unchanged.
        audio.Play();
    }

    public void AudioStop()
    {
        audio.Stop();
    }
}
