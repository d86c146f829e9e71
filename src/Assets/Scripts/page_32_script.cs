/*
 * Runs a second quiz page that is laid out like page_27_script. Five gated audio buttons play
 * clips 103 to 107, and OnButtonNumber hands out the letters a to e, one per tap, tracked in the
 * PlayerPrefs keys review01_01 to review01_05. Those same key names are used by page_27_script, so
 * whichever page starts last decides their values. Five answer panels, each mirrored by a bool,
 * are shown and hidden by their toggle methods.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;



public class page_32_script : MonoBehaviour {

    // Game Manager
    private GameObject  GameManagerObj;
    /// <summary>
    /// Assigned in Start. The audio methods read cd_path from it and call into it, so they must not
    /// run before Start.
    /// </summary>
    private EBookGameManager ebookGameManager;

    // Audio Clip //
    public AudioClip wrong;
    public AudioClip correct;

    // 퀴즈 정답 //
    public UILabel answerLabel1;
    public UILabel answerLabel2;
    public UILabel answerLabel3;
    public UILabel answerLabel4;
    public UILabel answerLabel5;

    /// <summary>
    /// Each panel's bool tracks whether it is showing. The toggle methods change both together, so
    /// the bool must be updated wherever SetActive is called on its panel.
    /// </summary>
    public GameObject Answer01;
    private bool isAnswer01 = false;
    public GameObject Answer02;
    private bool isAnswer02 = false;
    public GameObject Answer03;
    private bool isAnswer03 = false;
    public GameObject Answer05;
    private bool isAnswer05 = false;
    public GameObject Answer06;
    private bool isAnswer06 = false;

    // Audio Player //
    AudioPlayer audioPlayerScript;


    // Use this for initialization
    void Start () {
        // GameObject.Find returns only an active object with this exact name. If none is found,
        // the next line throws.
        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent("EBookGameManager") as EBookGameManager;
        
        // 퀴즈 정답
        PlayerPrefs.SetInt("review01_01", 0);
        // Zeroing the slots means the next OnButtonNumber call writes a. Because PlayerPrefs
        // persists, this also discards any progress saved by a previous visit or by
        // page_27_script.
        PlayerPrefs.SetInt("review01_02", 0);
        PlayerPrefs.SetInt("review01_03", 0);
        PlayerPrefs.SetInt("review01_04", 0);
        PlayerPrefs.SetInt("review01_05", 0);

        // All panels start hidden, matching their bools, which all begin false. The answer labels
        // keep whatever text the scene gives them.
        Answer01.SetActive(false);
        Answer02.SetActive(false);
        Answer03.SetActive(false);
        Answer05.SetActive(false);
        Answer06.SetActive(false);

        // Opens the audio gate. Each cd_audioplay method starts a clip only while this reads N.
        PlayerPrefs.SetString("AudioIsPlaying", "N");

	}


    //////////////////////////////// Audio ///////////////////////////////////
    
    public void cd_audioplay1()
    {
        // Any value but N, such as the Y left by an earlier tap, skips playback entirely.
        string isAudioPlaying = PlayerPrefs.GetString("AudioIsPlaying");

        if (isAudioPlaying == "N")
        {
            // Set before the player is shown, so further taps on any of the five audio buttons do
            // nothing until the key returns to N.
            PlayerPrefs.SetString("AudioIsPlaying", "Y");

            // Built by plain concatenation, with no separator added between dataPath, cd_path and
            // the file name.
            string szFullpath = Application.dataPath + ebookGameManager.cd_path + "103.mp3";
            ebookGameManager.OnShowAudioPlayer(szFullpath);

            ebookGameManager.OnEnableTouch();

            // GameObject.Find only sees active objects, so an active object named TouchX must
            // exist here. The gate keeps this line from running again before a reset to N.
            GameObject.Find("TouchX").SetActive(false);
        }
    }

    /// <summary>
    /// Same gated sequence as cd_audioplay1, using clip 104.mp3. The next three methods use 105,
    /// 106 and 107.
    /// </summary>
    public void cd_audioplay2()
    {
        string isAudioPlaying = PlayerPrefs.GetString("AudioIsPlaying");

        if (isAudioPlaying == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", "Y");

            string szFullpath = Application.dataPath + ebookGameManager.cd_path + "104.mp3";
            ebookGameManager.OnShowAudioPlayer(szFullpath);

            ebookGameManager.OnEnableTouch();

            GameObject.Find("TouchX").SetActive(false);
        }
    }

    public void cd_audioplay3()
    {
        string isAudioPlaying = PlayerPrefs.GetString("AudioIsPlaying");

        if (isAudioPlaying == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", "Y");

            string szFullpath = Application.dataPath + ebookGameManager.cd_path + "105.mp3";
            ebookGameManager.OnShowAudioPlayer(szFullpath);

            ebookGameManager.OnEnableTouch();

            GameObject.Find("TouchX").SetActive(false);
        }
    }

    public void cd_audioplay4()
    {
        string isAudioPlaying = PlayerPrefs.GetString("AudioIsPlaying");

        if (isAudioPlaying == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", "Y");

            string szFullpath = Application.dataPath + ebookGameManager.cd_path + "106.mp3";
            ebookGameManager.OnShowAudioPlayer(szFullpath);

            ebookGameManager.OnEnableTouch();

            GameObject.Find("TouchX").SetActive(false);
        }
    }

    public void cd_audioplay5()
    {
        string isAudioPlaying = PlayerPrefs.GetString("AudioIsPlaying");

        if (isAudioPlaying == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", "Y");

            string szFullpath = Application.dataPath + ebookGameManager.cd_path + "107.mp3";
            ebookGameManager.OnShowAudioPlayer(szFullpath);

            ebookGameManager.OnEnableTouch();

            GameObject.Find("TouchX").SetActive(false);
        }
    }

    /////////////////////////////// 퀴즈 정답 ////////////////////////////////

    public void OnButtonNumber(GameObject number)
    {
        // Reads every slot first, so at most one slot changes per call.
        int check01 = PlayerPrefs.GetInt("review01_01");
        int check02 = PlayerPrefs.GetInt("review01_02");
        int check03 = PlayerPrefs.GetInt("review01_03");
        int check04 = PlayerPrefs.GetInt("review01_04");
        int check05 = PlayerPrefs.GetInt("review01_05");

        // The first slot still at 0 wins, so letters are given in the order a to e. For example,
        // after two taps, slots 1 and 2 hold 1, so the next tap writes c and sets slot 3 to 1.
        // When all five are 1, taps have no effect.
        if (check01 == 0)
        {
            // The letter goes into the first UILabel found on the tapped object or among its
            // children. A button tapped twice ends up showing the later letter.
            UILabel label01 = number.GetComponentInChildren<UILabel>();
            label01.text = "a";
            PlayerPrefs.SetInt("review01_01", 1);
        }

        else if (check02 == 0)
        {
            UILabel label02 = number.GetComponentInChildren<UILabel>();
            label02.text = "b";
            PlayerPrefs.SetInt("review01_02", 1);
        }

        else if (check03 == 0)
        {
            UILabel label03 = number.GetComponentInChildren<UILabel>();
            label03.text = "c";
            PlayerPrefs.SetInt("review01_03", 1);
        }

        else if (check04 == 0)
        {
            UILabel label04 = number.GetComponentInChildren<UILabel>();
            label04.text = "d";
            PlayerPrefs.SetInt("review01_04", 1);
        }

        else if (check05 == 0)
        {
            UILabel label05 = number.GetComponentInChildren<UILabel>();
            label05.text = "e";
            PlayerPrefs.SetInt("review01_05", 1);
        }

    }

    /// <summary>
    /// Frees all five letters, blanks the five answer labels, and hides panel 1 unconditionally,
    /// leaving its bool false so the next OnButtonAnswer1 call shows the panel.
    /// </summary>
    public void OnButtonAnswer1_re()
    {
        PlayerPrefs.SetInt("review01_01", 0);
        PlayerPrefs.SetInt("review01_02", 0);
        PlayerPrefs.SetInt("review01_03", 0);
        PlayerPrefs.SetInt("review01_04", 0);
        PlayerPrefs.SetInt("review01_05", 0);

        answerLabel1.text = string.Empty;
        answerLabel2.text = string.Empty;
        answerLabel3.text = string.Empty;
        answerLabel4.text = string.Empty;
        answerLabel5.text = string.Empty;

        isAnswer01 = false;
        Answer01.SetActive(false);
    }
    
    /// <summary>
    /// Frees all five letters on every tap, then toggles panel 1. Neither branch touches the answer
    /// labels, so the letters already shown stay visible.
    /// </summary>
    public void OnButtonAnswer1()
    {
        PlayerPrefs.SetInt("review01_01", 0);
        PlayerPrefs.SetInt("review01_02", 0);
        PlayerPrefs.SetInt("review01_03", 0);
        PlayerPrefs.SetInt("review01_04", 0);
        PlayerPrefs.SetInt("review01_05", 0);

        if (isAnswer01 == false)
        {
            isAnswer01 = true;
            Answer01.SetActive(true);
        }
        else
        {
            isAnswer01 = false;
            Answer01.SetActive(false);
        }
    }

    /// <summary>
    /// A simple toggle for panel 2 that leaves the letter slots alone. The toggles for panels 3, 5
    /// and 6 work the same way.
    /// </summary>
    public void OnButtonAnswer2()
    {
        if (isAnswer02 == false)
        {
            isAnswer02 = true;
            Answer02.SetActive(true);
        }
        else
        {
            isAnswer02 = false;
            Answer02.SetActive(false);
        }
    }

    public void OnButtonAnswer3()
    {
        if (isAnswer03 == false)
        {
            isAnswer03 = true;
            Answer03.SetActive(true);
        }
        else
        {
            isAnswer03 = false;
            Answer03.SetActive(false);
        }
    }

    public void OnButtonAnswer5()
    {
        if (isAnswer05 == false)
        {
            isAnswer05 = true;
            Answer05.SetActive(true);
        }
        else
        {
            isAnswer05 = false;
            Answer05.SetActive(false);
        }
    }

    public void OnButtonAnswer6()
    {
        if (isAnswer06 == false)
        {
            isAnswer06 = true;
            Answer06.SetActive(true);
        }
        else
        {
            isAnswer06 = false;
            Answer06.SetActive(false);
        }
    }

}
