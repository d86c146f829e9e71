using UnityEngine;

/// <summary>
/// Drives the song player screen. Start covers the page with a blind, disables the root UI camera,
/// resets the progress bar and seeks the EBookGameManager's audio to 0. Update advances its own
/// clock, runningTime, by frame time and shows it on the progress bar as a fraction of audioLength.
/// Unless the lyric sheet is open, Update also feeds that fraction to SongScriptTime to pick the
/// subtitle line. The buttons pause or resume audio through the manager and toggle the volume bar
/// and the lyric sheet; OnQuitAudioPlayer restores the page.
/// </summary>
public class SongPlayer : MonoBehaviour {

    public UIProgressBar audioProgress;
    public GameObject audioKey;
    private float audioKeyNum;
    public UIProgressBar volumeProgress;
    public GameObject volumeKey;
    private float volumeKeyNum;
    
    private bool isPause;
    private bool isScript;
    private float audioLength, runningTime;
    
    private GameObject GameManagerObj;
    private EBookGameManager ebookGameManager;
    private GameObject objBlind;
    public GameObject prefabBlind;
    public GameObject volumeBar;
    private bool isMouse;
    private bool isVolume;
    private UISprite scriptSprite;
    private GameObject PageModel;
    private UICamera rootUICamera;

    public GameObject keyPoint;
    private float startProgress;

    public UILabel scriptLabel;
    private SongScriptTime scriptTime;

    public UIButton buttonScriptSprite, buttonMiceSprite;
    private bool isMike;

	// Use this for initialization
	void Awake () {
        // GUI auto animation is turned off and its speed set only when this component is enabled
        // at Awake.
        if( enabled )
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5.0f;
        }
	}

    void Start() {
        volumeBar.SetActive(false);

        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
        // Read once here. Update divides by it, so it must be set and above zero on the manager
        // before this Start runs.
        audioLength = ebookGameManager.audioLength;
        
        objBlind = Instantiate(prefabBlind, new Vector3(0f, 0f, -2f), Quaternion.identity) as GameObject;
        
        scriptSprite = GameObject.Find("ScriptSprite").GetComponent<UISprite>();

        PageModel = GameObject.Find("ModelPivot");
        PageModel.SetActive(false);
        rootUICamera = GameObject.Find("UIRootCamera").GetComponent<UICamera>();
        rootUICamera.enabled = false;

        isPause = false;

        // Playback counts as running from the start, so the button shows the pause icon. The icon
        // shows the action of the next press: pause while playing, play while paused.
        GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_pause";
        GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_pause";
        GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_pause";

        audioProgress.value = 0.0f;
        // Left edge for the progress handle, taken from keyPoint's world x. Update keeps audioKey
        // from moving left of it.
        startProgress = keyPoint.transform.position.x;
        ebookGameManager.SetAudio(audioProgress.value*audioLength);

        scriptTime = gameObject.GetComponent<SongScriptTime>();
    }
	
	// Update is called once per frame
	void Update () {
        if(!isPause) {
            runningTime += Time.deltaTime;
            // For example, 30 s into a 120 s track gives 0.25. runningTime counts on its own and
            // is resynced from the bar only in ChangeAudio.
            audioProgress.value = runningTime/audioLength;
            // While the lyric sheet is open, the subtitle line is not updated.
            if(!isScript) {
                scriptTime.OnValueChange(audioProgress.value);
            }
        }

        audioKeyNum = audioKey.transform.position.x;
        if(audioKeyNum < startProgress) {
            audioKey.transform.position = new Vector3(startProgress, audioKey.transform.position.y, audioKey.transform.position.z);
        }

    }

    public void ChangeAudio() {
        // Seeking with the bar sets the clock from the bar value; for example, 0.5 of 120 s gives
        // 60 s.
        runningTime = audioProgress.value*audioLength;
        // A value of exactly 1 marks the end of the track. Playback pauses, the icon turns to
        // play, the bar and the audio go back to 0, and the subtitle is cleared.
        if(audioProgress.value == 1) {
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_play";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_play";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_play";
            ebookGameManager.AudioPause();
            isPause = true;
            audioProgress.value = 0.0f;
            startProgress = keyPoint.transform.position.x;
            ebookGameManager.SetAudio(audioProgress.value*audioLength);

            scriptTime = gameObject.GetComponent<SongScriptTime>();
            scriptTime.Show_Script_00();
        }
        
        // isMouse is set only if this runs in the frame the left button goes down. The audio is
        // seeked only when a later call lands in the frame the button is released, so a drag seeks
        // once, at its end.
        if (Input.GetMouseButtonDown (0)) 
            isMouse = true;    
        if ( isMouse && Input.GetMouseButtonUp (0)) {
            isMouse = false;
            ebookGameManager.SetAudio(runningTime);
        }
        
    }
    
    public void ChangeVolume() {
        ebookGameManager.SetVolume(volumeProgress.value);
    }
    
    /// <summary>
    /// Each press flips the volume bar between shown and hidden.
    /// </summary>
    public void OnButtonVolume() {
        if(!isVolume) {
            isVolume = true;
            volumeBar.SetActive(true);
        } else {
            isVolume = false;
            volumeBar.SetActive(false);
        }
    }
    
    public void OnButtonPlay() {
        if(!isPause) {
            isPause = true;
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_play";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_play";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_play";
            
            ebookGameManager.AudioPause();
        } else {
            isPause = false;
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_pause";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_pause";
            GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_pause";
            ebookGameManager.AudioPlay();
        }
    }
    
    public void OnQuitAudioPlayer() {
        rootUICamera.enabled = true;
        PageModel.SetActive(true);
        ebookGameManager.OnQuitAudioPlayer();        
        Destroy(objBlind);
    }
    
    public void OnClickButtonScript() {
        isVolume = false;
        volumeBar.SetActive(false);
        // For example, a saved "scriptName" of "3" shows the sprite "song_script_3" from the
        // SongAtlas atlas.
        string name = PlayerPrefs.GetString("scriptName");
        string scriptName = "song_script_"+name;
        
        if(!isScript)
        {            
            isScript = true;                        
            scriptSprite.enabled = true;
            scriptSprite.atlas = Resources.Load("ebook/SongAtlas", typeof(UIAtlas)) as UIAtlas;            
            scriptSprite.spriteName = scriptName;
            
            // The subtitle label is blanked when the sheet opens, because Update stops updating it
            // while isScript is true.
            scriptTime.ScriptLabelBlank();
            buttonScriptSprite.normalSprite = "button_script_no";            
        }
        else
        {
            isScript = false;
            scriptSprite.enabled = false;
            buttonScriptSprite.normalSprite = "button_script";
        }
    }
    
    public void scriptAnimation(string scriptString) {
        scriptLabel.text = scriptString;
    }
    public void OnButtonMike()
    {
        // Every press sends the current clock position to the manager first, then toggles the icon
        // between "button_note" and "button_mike".
        ebookGameManager.SongChange(runningTime);
        Debug.Log("OnButtonMike()");
        if(!isMike)
        {
            isMike = true;
            buttonMiceSprite.normalSprite = "button_note";
        }
        else
        {
            isMike = false;
            buttonMiceSprite.normalSprite = "button_mike";
        }
    }
}
