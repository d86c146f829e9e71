/*
 * Runs one review page of an NGUI e-book. Start finds the EBookGameManager and the sound, answer
 * and CD buttons by scene object name, then registers this component's handlers on their onClick
 * lists. Sound buttons pass themselves as a parameter, so the single OnSound handler can pick a
 * clip by button name. The CD handlers build an mp3 path and open the manager's audio player,
 * guarded by an "AudioIsPlaying" PlayerPrefs flag. A line-matching exercise has four start dots
 * and two rows of four target dots: a start press stores its index under the PlayerPrefs key "num"
 * and sets isCanTouch, and the next target press reads that index to finish the matching line.
 */
using UnityEngine;

public class page_review_script : MonoBehaviour
{
    // GameManager를 찾기 위한 변수
    GameObject GameManagerObj = null;

    // GameManager에 있는 해당 스크립트를 사용
    EBookGameManager ebookGameManager;

    public AudioClip wrong;
    public AudioClip correct;

    /// <summary>
    /// Clips for OnSound: soundN is played through the manager when the object named ButtonSoundN
    /// is clicked.
    /// </summary>
    public AudioClip sound1;
    public AudioClip sound2;
    public AudioClip sound3;
    public AudioClip sound4;
    public AudioClip sound5;
    public AudioClip sound6;
    public AudioClip sound7;
    public AudioClip sound8;
    public AudioClip sound9;
    public AudioClip sound10;

    //2번~4번 페이지 Answer을 Active 시켜준다.
    public GameObject Answer02;
    /// <summary>
    /// False while the page-2 exercise is in its working state and true while the red answer lines
    /// are shown; it starts false and OnButtonAnswer2 flips it on every click.
    /// </summary>
    private bool isAnswer02;

    /// <summary>
    /// Panel toggled by OnButtonAnswer3; Start hides it so the false starting value of isAnswer03
    /// matches what is on screen, and Answer04 pairs with isAnswer04 the same way.
    /// </summary>
    public GameObject Answer03;
    private bool isAnswer03;

    public GameObject Answer04;
    private bool isAnswer04;

    //CD 사용시 전역으로 선언
    public string cd1;
    /// <summary>
    /// Each cdN is the file name, without folder or extension, that cd_audioplayN places between
    /// the manager's cd_path and ".mp3".
    /// </summary>
    public string cd2;
    public string cd3;

    //스크립트 찾기
    AudioPlayer audioPlayerScript;

    /// <summary>
    /// Filled in Start from the objects named ButtonSound1 to ButtonSound10; Start registers a
    /// handler on every one of them, so all ten objects must exist and be active when the scene
    /// starts.
    /// </summary>
    private UIButton soundButton1;
    private UIButton soundButton2;
    private UIButton soundButton3;
    private UIButton soundButton4;
    private UIButton soundButton5;
    private UIButton soundButton6;
    private UIButton soundButton7;
    private UIButton soundButton8;
    private UIButton soundButton9;
    private UIButton soundButton10;

    /// <summary>
    /// Taken from ButtonAnswer2 to ButtonAnswer4 and wired to OnButtonAnswer2 to OnButtonAnswer4;
    /// like the sound buttons, all three must be present for Start to run to its end.
    /// </summary>
    private UIButton answerButton2;
    private UIButton answerButton3;
    private UIButton answerButton4;

    /// <summary>
    /// Taken from ButtonCD1 to ButtonCD3 and wired to cd_audioplay1 to cd_audioplay3.
    /// </summary>
    private UIButton cdButton1;
    private UIButton cdButton2;
    private UIButton cdButton3;

    //2번 페이지 숙제(라인 긋기)
    public LineRenderer line1;
    /// <summary>
    /// line1 to line4 are the learner's lines, one per start dot, each ending at whichever target
    /// dot was pressed; line5 to line8 show the answer, each running from start dot N to target dot
    /// N_1 at z -15, where the learner's lines use -10.
    /// </summary>
    public LineRenderer line2;
    public LineRenderer line3;
    public LineRenderer line4;
    public LineRenderer line5;
    public LineRenderer line6;
    public LineRenderer line7;
    public LineRenderer line8;

    /// <summary>
    /// Start dots of the exercise; pressing dot N begins lineN, and a dot's UIButton is disabled
    /// once its line has been connected to a target.
    /// </summary>
    public UIButton button1;
    public UIButton button2;
    public UIButton button3;
    public UIButton button4;

    /// <summary>
    /// First target row; for each start dot N, the pair that sets isCorrectN true is N_1, which is
    /// also where the answer lines end.
    /// </summary>
    public UIButton button1_1;
    public UIButton button2_1;
    public UIButton button3_1;
    public UIButton button4_1;

    /// <summary>
    /// Second target row; pressing dot N_2 writes the same isCorrectN flag as N_1, so either dot in
    /// column N counts as correct for start dot N.
    /// </summary>
    public UIButton button1_2;
    public UIButton button2_2;
    public UIButton button3_2;
    public UIButton button4_2;

    /// <summary>
    /// isCorrectN records whether the latest press on a target in column N came from start dot N;
    /// for example, start 3 then target 3_2 sets isCorrect3 true, while start 1 then target 3_1
    /// sets it false.
    /// </summary>
    private bool isCorrect1 = false;
    private bool isCorrect2 = false;
    private bool isCorrect3 = false;
    private bool isCorrect4 = false;

    /// <summary>
    /// Set by any start press and cleared by the first target press that follows, so each start
    /// press links at most one target; target handlers return at once while it is false.
    /// </summary>
    private bool isCanTouch = false;

    /// <summary>
    /// isButtonN turns true when start dot N gets a finished line; it stops later start presses
    /// from resetting dot N's sprite, and only the reset branch of OnButtonAnswer2 clears it.
    /// </summary>
    private bool isButton1 = false;
    private bool isButton2 = false;
    private bool isButton3 = false;
    private bool isButton4 = false;

    /// <summary>
    /// Needs an object named EBookGameManager carrying an EBookGameManager component; if the object
    /// is missing, GetComponent is called on null and Start stops before any button is wired.
    /// </summary>
    void Start()
    {
        // 오브젝트의 변경사항을 사용하기 위해서 활성화
        GameManagerObj = GameObject.Find("EBookGameManager");

        // EBookGameManager에 있는 해당 스크립트를 사용
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		
        // All three answer panels start hidden so that the false defaults of isAnswer02,
        // isAnswer03 and isAnswer04 match what is on screen.
        Answer02.SetActive(false);
        Answer03.SetActive(false);
        Answer04.SetActive(false);

        // The CD handlers open the player only while this value is "N" and then switch it to "Y",
        // so setting it here lets a CD play once this page loads even if an earlier page left it
        // at "Y".
        PlayerPrefs.SetString("AudioIsPlaying", ("N"));

        // GameObject.Find matches by name and returns only active objects, so a button that is
        // inactive at this moment leaves its field null.
        GameObject ButtonSound1 = GameObject.Find("ButtonSound1");
        GameObject ButtonSound2 = GameObject.Find("ButtonSound2");
        GameObject ButtonSound3 = GameObject.Find("ButtonSound3");
        GameObject ButtonSound4 = GameObject.Find("ButtonSound4");
        GameObject ButtonSound5 = GameObject.Find("ButtonSound5");
        GameObject ButtonSound6 = GameObject.Find("ButtonSound6");
        GameObject ButtonSound7 = GameObject.Find("ButtonSound7");
        GameObject ButtonSound8 = GameObject.Find("ButtonSound8");
        GameObject ButtonSound9 = GameObject.Find("ButtonSound9");
        GameObject ButtonSound10 = GameObject.Find("ButtonSound10");

        GameObject ButtonAnswer2 = GameObject.Find("ButtonAnswer2");
        GameObject ButtonAnswer3 = GameObject.Find("ButtonAnswer3");
        GameObject ButtonAnswer4 = GameObject.Find("ButtonAnswer4");

        GameObject ButtonCD1 = GameObject.Find("ButtonCD1");
        GameObject ButtonCD2 = GameObject.Find("ButtonCD2");
        GameObject ButtonCD3 = GameObject.Find("ButtonCD3");

        // The null checks keep GetComponent from being called on a missing object, but the field
        // then stays null for the wiring below.
        if (ButtonSound1 != null) { this.soundButton1 = ButtonSound1.GetComponent<UIButton>(); }
        if (ButtonSound2 != null) { this.soundButton2 = ButtonSound2.GetComponent<UIButton>(); }
        if (ButtonSound3 != null) { this.soundButton3 = ButtonSound3.GetComponent<UIButton>(); }
        if (ButtonSound4 != null) { this.soundButton4 = ButtonSound4.GetComponent<UIButton>(); }
        if (ButtonSound5 != null) { this.soundButton5 = ButtonSound5.GetComponent<UIButton>(); }
        if (ButtonSound6 != null) { this.soundButton6 = ButtonSound6.GetComponent<UIButton>(); }
        if (ButtonSound7 != null) { this.soundButton7 = ButtonSound7.GetComponent<UIButton>(); }
        if (ButtonSound8 != null) { this.soundButton8 = ButtonSound8.GetComponent<UIButton>(); }
        if (ButtonSound9 != null) { this.soundButton9 = ButtonSound9.GetComponent<UIButton>(); }
        if (ButtonSound10 != null) { this.soundButton10 = ButtonSound10.GetComponent<UIButton>(); }

        if (ButtonAnswer2 != null) { this.answerButton2 = ButtonAnswer2.GetComponent<UIButton>(); }
        if (ButtonAnswer3 != null) { this.answerButton3 = ButtonAnswer3.GetComponent<UIButton>(); }
        if (ButtonAnswer4 != null) { this.answerButton4 = ButtonAnswer4.GetComponent<UIButton>(); }

        if (ButtonCD1 != null) { this.cdButton1 = ButtonCD1.GetComponent<UIButton>(); }
        if (ButtonCD2 != null) { this.cdButton2 = ButtonCD2.GetComponent<UIButton>(); }
        if (ButtonCD3 != null) { this.cdButton3 = ButtonCD3.GetComponent<UIButton>(); }

        // 매개변수로 오브젝트를 전달해야 하기 때문에 매개변수를 추가함.
        // 매개변수 형은 뒤의 인자값으로.
        EventDelegate SoundDelegate = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "OnSound");

        //소리 듣기
        //파라메터를 추가하지 않으면 NullReferenceException: Object reference not set to an instance of an object에러가 발생한다.
        SoundDelegate.parameters[0] = MakeParameter(soundButton1.gameObject, typeof(GameObject));//이벤트 연결 매개변수 인자로 넘길껀 GameObject로
        // Each button gets its own GameObject as parameter 0, which OnSound receives as go and
        // matches by name; one delegate object is reused, with parameters[0] replaced before each
        // Add.
        EventDelegate.Add(soundButton1.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton2.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton2.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton3.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton3.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton4.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton4.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton5.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton5.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton6.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton6.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton7.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton7.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton8.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton8.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton9.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton9.onClick, SoundDelegate);

        SoundDelegate.parameters[0] = MakeParameter(soundButton10.gameObject, typeof(GameObject));
        EventDelegate.Add(soundButton10.onClick, SoundDelegate);

        //정답 보기(2, 3, 4번)
        EventDelegate BtnAnswer2 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "OnButtonAnswer2");
        // The answer and CD handlers take no arguments, so their delegates need no parameters.
        EventDelegate.Add(answerButton2.onClick, BtnAnswer2);

        EventDelegate BtnAnswer3 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "OnButtonAnswer3");
        EventDelegate.Add(answerButton3.onClick, BtnAnswer3);

        EventDelegate BtnAnswer4 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "OnButtonAnswer4");
        EventDelegate.Add(answerButton4.onClick, BtnAnswer4);

        //CD
        EventDelegate BtnCD1 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "cd_audioplay1");
        // Each CD button has its own handler, and the three handlers differ only in which of cd1,
        // cd2 and cd3 they use.
        EventDelegate.Add(cdButton1.onClick, BtnCD1);

        EventDelegate BtnCD2 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "cd_audioplay2");
        EventDelegate.Add(cdButton2.onClick, BtnCD2);

        EventDelegate BtnCD3 = new EventDelegate(this.gameObject.GetComponent<page_review_script>(), "cd_audioplay3");
        EventDelegate.Add(cdButton3.onClick, BtnCD3);
    }

    // NGUI에서 사용하는 Parameter 만드는 부분
    EventDelegate.Parameter MakeParameter(Object _value, System.Type _type)
    {
        // Start passes each sound button with typeof(GameObject), the type of OnSound's argument.
        return new EventDelegate.Parameter()
        {
            obj = _value,
            expectedType = _type,
        };
    }

    /// <summary>
    /// Only logs the names of both arguments and changes no state.
    /// </summary>
    public void onBtnEvent(GameObject _obj, UIButton _btn)
    {
        Debug.Log("onBtnEvent = " + _obj.name);
        Debug.Log("onBtnEvent _btn = " + _btn.name);
    }

    //소리 듣기
    public void OnSound(GameObject go)
    {
        // Dispatch is by object name, so renaming a ButtonSoundN object in the scene stops its
        // clip; a name outside ButtonSound1 to ButtonSound10 matches no case, and nothing is
        // played.
        switch (go.name)
        {
            case "ButtonSound1" :
            {
                ebookGameManager.SoundPlay(sound1);
                break;
            }

            case "ButtonSound2" :
            {
                ebookGameManager.SoundPlay(sound2);
                break;
            }

            case "ButtonSound3":
            {
                ebookGameManager.SoundPlay(sound3);
                break;
            }

            case "ButtonSound4":
            {
                ebookGameManager.SoundPlay(sound4);
                break;
            }

            case "ButtonSound5":
            {
                ebookGameManager.SoundPlay(sound5);
                break;
            }

            case "ButtonSound6":
            {
                ebookGameManager.SoundPlay(sound6);
                break;
            }

            case "ButtonSound7":
            {
                ebookGameManager.SoundPlay(sound7);
                break;
            }

            case "ButtonSound8":
            {
                ebookGameManager.SoundPlay(sound8);
                break;
            }

            case "ButtonSound9":
            {
                ebookGameManager.SoundPlay(sound9);
                break;
            }

            case "ButtonSound10":
            {
                ebookGameManager.SoundPlay(sound10);
                break;
            }
        }
    }

    public void cd_audioplay1()
    {
        // Acts only when AudioIsPlaying reads exactly "N"; any other stored value makes the click
        // do nothing.
        string OnState;
        OnState = PlayerPrefs.GetString("AudioIsPlaying");
        if (OnState == "N")
        {
            // The flag goes to "Y" before the player opens, so further CD clicks on this page are
            // ignored until some code sets it back to "N".
            PlayerPrefs.SetString("AudioIsPlaying", ("Y"));

            // CD의 경로까지 포함한 string값(Application.dataPath 이 뒤에 추가됨 (경로+파일명))
            string FilePath = Application.dataPath + ebookGameManager.cd_path + cd1 + ".mp3";

            // EBookGameManager를 통해 오디오 플레이어를 띄움
            ebookGameManager.OnShowAudioPlayer(FilePath);
            
            // Collider 막기
            ebookGameManager.OnEnableTouch();

            // Find only sees active objects, so an object named TouchX must be active at this
            // point or the next line throws.
            GameObject TouchX = GameObject.Find("TouchX");
            TouchX.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as cd_audioplay1, using cd2 as the file name.
    /// </summary>
    public void cd_audioplay2()
    {
        string OnState;
        OnState = PlayerPrefs.GetString("AudioIsPlaying");
        if (OnState == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", ("Y"));
            // No separator is added between the parts, so cd_path must carry its own slashes: with
            // cd_path "/cd/" and cd2 "track2", the path is Application.dataPath followed by
            // "/cd/track2.mp3".
            string FilePath = Application.dataPath + ebookGameManager.cd_path + cd2 + ".mp3";
            ebookGameManager.OnShowAudioPlayer(FilePath);
            ebookGameManager.OnEnableTouch();

            GameObject TouchX = GameObject.Find("TouchX");
            TouchX.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as cd_audioplay1, using cd3 as the file name.
    /// </summary>
    public void cd_audioplay3()
    {
        string OnState;
        OnState = PlayerPrefs.GetString("AudioIsPlaying");
        if (OnState == "N")
        {
            PlayerPrefs.SetString("AudioIsPlaying", ("Y"));
            string FilePath = Application.dataPath + ebookGameManager.cd_path + cd3 + ".mp3";
            ebookGameManager.OnShowAudioPlayer(FilePath);
            ebookGameManager.OnEnableTouch();

            GameObject TouchX = GameObject.Find("TouchX");
            TouchX.SetActive(false);
        }
    }

    /// <summary>
    /// The first click draws the answer and locks the start dots; the next click restores the
    /// exercise to its starting state, and clicks alternate from then on.
    /// </summary>
    public void OnButtonAnswer2()
    {
        if(isAnswer02)
        {
            // Reset branch: clearing isButton1 to isButton4 lets start presses recolour every dot
            // again, and clearing isCanTouch drops any start press still waiting for a target.
            isAnswer02 = false;

            isCanTouch = false;
            
            isButton1 = false;

            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";

            button1_1.normalSprite = "dot";
            button1_1.hoverSprite = "dot";
            button1_1.pressedSprite = "dot";

            isButton2 = false;

            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";

            button2_1.normalSprite = "dot";
            button2_1.hoverSprite = "dot";
            button2_1.pressedSprite = "dot";

            isButton3 = false;

            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";

            button3_1.normalSprite = "dot";
            button3_1.hoverSprite = "dot";
            button3_1.pressedSprite = "dot";

            isButton4 = false;

            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";

            button4_1.normalSprite = "dot";
            button4_1.hoverSprite = "dot";
            button4_1.pressedSprite = "dot";

            // The second target row also goes back to the plain sprite, which removes the blue
            // left by the learner's presses; the show branch never recolours this row.
            button1_2.normalSprite = "dot";
            button1_2.hoverSprite = "dot";
            button1_2.pressedSprite = "dot";
            button2_2.normalSprite = "dot";
            button2_2.hoverSprite = "dot";
            button2_2.pressedSprite = "dot";
            button3_2.normalSprite = "dot";
            button3_2.hoverSprite = "dot";
            button3_2.pressedSprite = "dot";
            button4_2.normalSprite = "dot";
            button4_2.hoverSprite = "dot";
            button4_2.pressedSprite = "dot";

            // All twelve dots are enabled again, undoing both the learner's presses and the show
            // branch's lock on the start dots.
            button1.enabled = true;
            button2.enabled = true;
            button3.enabled = true;
            button4.enabled = true;

            button1_1.enabled = true;
            button2_1.enabled = true;
            button3_1.enabled = true;
            button4_1.enabled = true;

            button1_2.enabled = true;
            button2_2.enabled = true;
            button3_2.enabled = true;
            button4_2.enabled = true;

            // Both ends of each line are placed on its start dot, collapsing it to zero length;
            // line5 to line8 are parked on dots 1 to 4 at z -10, not the -15 used when they are
            // drawn, and isCorrect1 to isCorrect4 keep their last values.
            line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10f));
            line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10f));

            line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10f));
            line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10f));

            line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10f));
            line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10f));

            line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10f));
            line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10f));

            line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10f));
            line5.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y, -10f));

            line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10f));
            line6.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y, -10f));

            line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10f));
            line7.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y, -10f));

            line8.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10f));
            line8.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y, -10f));
        }
        else
        {
            // Show branch: each answer line runs from start dot N to target dot N_1, while the
            // learner's line1 to line4 stay as drawn, so both sets are visible together.
            isAnswer02 = true;

            line5.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -15f));
            line5.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -15f));

            line6.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -15f));
            line6.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -15f));

            line7.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -15f));
            line7.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -15f));

            line8.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -15f));
            line8.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -15f));

            // Start dots and the first target row turn red; the second target row keeps whatever
            // sprite it had.
            button1.normalSprite = "dot_red";
            button1.hoverSprite = "dot_red";
            button1.pressedSprite = "dot_red";
            
            button1_1.normalSprite = "dot_red";
            button1_1.hoverSprite = "dot_red";
            button1_1.pressedSprite = "dot_red";
	
            button2.normalSprite = "dot_red";
            button2.hoverSprite = "dot_red";
            button2.pressedSprite = "dot_red";

            button2_1.normalSprite = "dot_red";
            button2_1.hoverSprite = "dot_red";
            button2_1.pressedSprite = "dot_red";

            button3.normalSprite = "dot_red";
            button3.hoverSprite = "dot_red";
            button3.pressedSprite = "dot_red";

            button3_1.normalSprite = "dot_red";
            button3_1.hoverSprite = "dot_red";
            button3_1.pressedSprite = "dot_red";

            button4.normalSprite = "dot_red";
            button4.hoverSprite = "dot_red";
            button4.pressedSprite = "dot_red";

            button4_1.normalSprite = "dot_red";
            button4_1.hoverSprite = "dot_red";
            button4_1.pressedSprite = "dot_red";

            // Disabling the start dots and clearing isCanTouch means no new line can begin and a
            // pending start press cannot be completed while the answer is shown; target dots stay
            // as they were, but their handlers return early.
            button1.enabled = false;
            button2.enabled = false;
            button3.enabled = false;
            button4.enabled = false;
            isCanTouch = false;
        }
    }

    /// <summary>
    /// Start dot 1: sets isCanTouch and records 1 as the source line under the PlayerPrefs key
    /// "num", which the target handlers read back.
    /// </summary>
    public void OnButton1()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 1);
            
        // The second point sits 0.02 above the first, so line1 shows as a short stub at dot 1
        // until a target handler moves that point.
        line1.SetPosition(0, new Vector3(button1.transform.position.x, button1.transform.position.y, -10f));
        line1.SetPosition(1, new Vector3(button1.transform.position.x, button1.transform.position.y + 0.02f, -10f));

        // Only dots without a finished line are recoloured: dot 1 becomes blue as the active
        // source and the other free dots go back to plain; unlike OnButton2 to OnButton4, only
        // normalSprite is changed here.
        if (!isButton1)
            button1.normalSprite = "dot_blue";

        if (!isButton2)
            button2.normalSprite = "dot";

        if (!isButton3)
            button3.normalSprite = "dot";

        if (!isButton4)
            button4.normalSprite = "dot";
    }

    /// <summary>
    /// Start dot 2: same flow as OnButton1 with num 2 and line2, also setting the hover and pressed
    /// sprites.
    /// </summary>
    public void OnButton2()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 2);
        
        // Pressing another start dot before any target leaves the earlier stub on screen, and num
        // is overwritten, so the next target connects only this line.
        line2.SetPosition(0, new Vector3(button2.transform.position.x, button2.transform.position.y, -10f));
        line2.SetPosition(1, new Vector3(button2.transform.position.x, button2.transform.position.y + 0.02f, -10f));

        if (!isButton1)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }

        if (!isButton2)
        {
            button2.normalSprite = "dot_blue";
            button2.hoverSprite = "dot_blue";
            button2.pressedSprite = "dot_blue";
        }

        if (!isButton3)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }

        if (!isButton4)
        {
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
    }

    /// <summary>
    /// Start dot 3: same flow as OnButton2 with num 3 and line3.
    /// </summary>
    public void OnButton3()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 3);

        line3.SetPosition(0, new Vector3(button3.transform.position.x, button3.transform.position.y, -10f));
        line3.SetPosition(1, new Vector3(button3.transform.position.x, button3.transform.position.y + 0.02f, -10f));

        if (!isButton1)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }

        if (!isButton2)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }

        if (!isButton3)
        {
            button3.normalSprite = "dot_blue";
            button3.hoverSprite = "dot_blue";
            button3.pressedSprite = "dot_blue";
        }

        if (!isButton4)
        {
            button4.normalSprite = "dot";
            button4.hoverSprite = "dot";
            button4.pressedSprite = "dot";
        }
    }

    /// <summary>
    /// Start dot 4: same flow as OnButton2 with num 4 and line4.
    /// </summary>
    public void OnButton4()
    {
        isCanTouch = true;

        PlayerPrefs.SetInt("num", 4);

        line4.SetPosition(0, new Vector3(button4.transform.position.x, button4.transform.position.y, -10f));
        line4.SetPosition(1, new Vector3(button4.transform.position.x, button4.transform.position.y + 0.02f, -10f));

        if (!isButton1)
        {
            button1.normalSprite = "dot";
            button1.hoverSprite = "dot";
            button1.pressedSprite = "dot";
        }

        if (!isButton2)
        {
            button2.normalSprite = "dot";
            button2.hoverSprite = "dot";
            button2.pressedSprite = "dot";
        }

        if (!isButton3)
        {
            button3.normalSprite = "dot";
            button3.hoverSprite = "dot";
            button3.pressedSprite = "dot";
        }

        if (!isButton4)
        {
            button4.normalSprite = "dot_blue";
            button4.hoverSprite = "dot_blue";
            button4.pressedSprite = "dot_blue";
        }
    }

    /// <summary>
    /// Target dot 1_1: ignored unless a start press is pending; otherwise it locks itself, turns
    /// blue and ends the line named by num here.
    /// </summary>
    public void OnButton1_1()
    {
        if (!isCanTouch)
            return;
        
        // The target's UIButton is disabled before the switch, and only the reset branch of
        // OnButtonAnswer2 enables it again.
        button1_1.enabled = false;

        button1_1.normalSprite = "dot_blue";
        button1_1.hoverSprite = "dot_blue";
        button1_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        // PlayerPrefs.GetInt returns 0 for a missing key; a value outside 1 to 4 matches no case,
        // leaving this dot blue and disabled with no line moved.
        int num = PlayerPrefs.GetInt("num");

        // Each case moves point 1 of lineN onto this dot, marks start dot N as connected and
        // disables it; for example, start 3 then this dot gives num 3, line3 from dot 3 to 1_1,
        // isCorrect1 false and isButton3 true.
        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10f));
                isCorrect1 = true;
                isButton1 = true;
                // Setting isButton1 and disabling button1 go together; both are undone only by the
                // reset branch of OnButtonAnswer2.
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10f));
                isCorrect1 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10f));
                isCorrect1 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button1_1.transform.position.x, button1_1.transform.position.y, -10f));
                isCorrect1 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }
        
        // Logs num together with the first three correctness flags.
        Debug.Log("OnButton1_1  +  " + num + " num   =>  " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }

    /// <summary>
    /// Target dot 2_1: same flow as OnButton1_1; only num 2 sets isCorrect2 true.
    /// </summary>
    public void OnButton2_1()
    {
        if (!isCanTouch)
            return;

        button2_1.enabled = false;

        button2_1.normalSprite = "dot_blue";
        button2_1.hoverSprite = "dot_blue";
        button2_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10f));
                isCorrect2 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10f));
                isCorrect2 = true;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10f));
                isCorrect2 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button2_1.transform.position.x, button2_1.transform.position.y, -10f));
                isCorrect2 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }

        Debug.Log("OnButton2_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }

    /// <summary>
    /// Target dot 3_1: same flow as OnButton1_1; only num 3 sets isCorrect3 true.
    /// </summary>
    public void OnButton3_1()
    {
        if (!isCanTouch)
            return;

        button3_1.enabled = false;

        button3_1.normalSprite = "dot_blue";
        button3_1.hoverSprite = "dot_blue";
        button3_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10f));
                isCorrect3 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10f));
                isCorrect3 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10f));
                isCorrect3 = true;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button3_1.transform.position.x, button3_1.transform.position.y, -10f));
                isCorrect3 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }

        Debug.Log("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }

    /// <summary>
    /// Target dot 4_1: same flow as OnButton1_1; only num 4 sets isCorrect4 true.
    /// </summary>
    public void OnButton4_1()
    {
        if (!isCanTouch)
            return;

        button4_1.enabled = false;

        button4_1.normalSprite = "dot_blue";
        button4_1.hoverSprite = "dot_blue";
        button4_1.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10f));
                isCorrect4 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10f));
                isCorrect4 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10f));
                isCorrect4 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button4_1.transform.position.x, button4_1.transform.position.y, -10f));
                isCorrect4 = true;
                isButton4 = true;
                button4.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Target dot 1_2: same flow as OnButton1_1 on the second row, writing isCorrect1 as well, so
    /// the later press in column 1 decides the flag; start 1 to 1_1 sets it true, then start 2 to
    /// 1_2 sets it false.
    /// </summary>
    public void OnButton1_2()
    {
        if (!isCanTouch)
            return;

        button1_2.enabled = false;

        button1_2.normalSprite = "dot_blue";
        button1_2.hoverSprite = "dot_blue";
        button1_2.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button1_2.transform.position.x, button1_2.transform.position.y, -10f));
                isCorrect1 = true;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button1_2.transform.position.x, button1_2.transform.position.y, -10f));
                isCorrect1 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button1_2.transform.position.x, button1_2.transform.position.y, -10f));
                isCorrect1 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button1_2.transform.position.x, button1_2.transform.position.y, -10f));
                isCorrect1 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Target dot 2_2: same flow as OnButton1_1; only num 2 sets isCorrect2 true, shared with 2_1.
    /// </summary>
    public void OnButton2_2()
    {
        if (!isCanTouch)
            return;

        button2_2.enabled = false;

        button2_2.normalSprite = "dot_blue";
        button2_2.hoverSprite = "dot_blue";
        button2_2.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button2_2.transform.position.x, button2_2.transform.position.y, -10f));
                isCorrect2 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button2_2.transform.position.x, button2_2.transform.position.y, -10f));
                isCorrect2 = true;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button2_2.transform.position.x, button2_2.transform.position.y, -10f));
                isCorrect2 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button2_2.transform.position.x, button2_2.transform.position.y, -10f));
                isCorrect2 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Target dot 3_2: same flow as OnButton1_1; only num 3 sets isCorrect3 true, shared with 3_1.
    /// </summary>
    public void OnButton3_2()
    {
        if (!isCanTouch)
            return;

        button3_2.enabled = false;

        button3_2.normalSprite = "dot_blue";
        button3_2.hoverSprite = "dot_blue";
        button3_2.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button3_2.transform.position.x, button3_2.transform.position.y, -10f));
                isCorrect3 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button3_2.transform.position.x, button3_2.transform.position.y, -10f));
                isCorrect3 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button3_2.transform.position.x, button3_2.transform.position.y, -10f));
                isCorrect3 = true;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button3_2.transform.position.x, button3_2.transform.position.y, -10f));
                isCorrect3 = false;
                isButton4 = true;
                button4.enabled = false;
                break;
        }

        Debug.Log("OnButton3_1  + " + isCorrect1 + " " + isCorrect2 + "  " + isCorrect3);
    }

    /// <summary>
    /// Target dot 4_2: same flow as OnButton1_1; only num 4 sets isCorrect4 true, shared with 4_1.
    /// </summary>
    public void OnButton4_2()
    {
        if (!isCanTouch)
            return;

        button4_2.enabled = false;

        button4_2.normalSprite = "dot_blue";
        button4_2.hoverSprite = "dot_blue";
        button4_2.pressedSprite = "dot_blue";

        isCanTouch = false;

        int num = PlayerPrefs.GetInt("num");

        switch (num)
        {
            case 1:
                line1.SetPosition(1, new Vector3(button4_2.transform.position.x, button4_2.transform.position.y, -10f));
                isCorrect4 = false;
                isButton1 = true;
                button1.enabled = false;
                break;
            case 2:
                line2.SetPosition(1, new Vector3(button4_2.transform.position.x, button4_2.transform.position.y, -10f));
                isCorrect4 = false;
                isButton2 = true;
                button2.enabled = false;
                break;
            case 3:
                line3.SetPosition(1, new Vector3(button4_2.transform.position.x, button4_2.transform.position.y, -10f));
                isCorrect4 = false;
                isButton3 = true;
                button3.enabled = false;
                break;
            case 4:
                line4.SetPosition(1, new Vector3(button4_2.transform.position.x, button4_2.transform.position.y, -10f));
                isCorrect4 = true;
                isButton4 = true;
                button4.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Flips isAnswer03 and sets Answer03 active to match, so the same button alternately shows and
    /// hides the panel, starting from hidden.
    /// </summary>
    public void OnButtonAnswer3()
    {
        if(isAnswer03)
        {
            isAnswer03 = false;
			Answer03.SetActive(false);
        }
        else
        {
            isAnswer03 = true;
			Answer03.SetActive(true);
        }
    }

    /// <summary>
    /// Same toggle for Answer04 and isAnswer04.
    /// </summary>
    public void OnButtonAnswer4()
    {
        if(isAnswer04)
        {
            isAnswer04 = false;
			Answer04.SetActive(false);
        }
        else
        {
            isAnswer04 = true;
			Answer04.SetActive(true);
        }
    }
}
