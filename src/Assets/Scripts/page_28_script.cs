/*
 * Forwards this page's button presses to the shared EBookGameManager and the Resources system. One
 * handler starts song 11, two load activity prefabs and spawn them, and three play clips 091 to
 * 093 from the cd_path folder.
 */
using UnityEngine;

public class page_28_script : MonoBehaviour {
    // Game Manager
    private GameObject  GameManagerObj;
    /// <summary>
    /// Looked up once in Start. The song and audio handlers call through it, so they depend on
    /// Start having found the manager object.
    /// </summary>
    private EBookGameManager ebookGameManager;

    // Use this for initialization
    void Start () {
        // Find returns only an active object with this exact name. If none exists, the
        // GetComponent call below throws.
        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent("EBookGameManager") as EBookGameManager;	
    }
    

    //////////////////////////////// Song ///////////////////////////////////
    public void OnShowSongPlayer()
    {
        ebookGameManager.SongPlay(11);
    }

    //////////////////////////////// Activity ///////////////////////////////////
    public void OnShowActivityPlayer1(int UnitNum)
    {
        ////// PopUpObject //////
        Object pop_obj = Resources.Load("Activity/prefabs/Activity_2801") as GameObject;
        /////////////////////////
        
        var obj = Instantiate(pop_obj, new Vector3(0f,-15f,0f), Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// Spawns Activity_2802 at z 100, whereas Activity_2801 is placed at z 0; both sit at y -15
    /// with identity rotation. Resources.Load returns null when no prefab exists at that path under
    /// a Resources folder, and Instantiate then throws.
    /// </summary>
    public void OnShowActivityPlayer2(int UnitNum)
    {
        ////// PopUpObject //////
        Object pop_obj = Resources.Load("Activity/prefabs/Activity_2802") as GameObject;
        /////////////////////////
        
        var obj = Instantiate(pop_obj, new Vector3(0f,-15f,0f+100), Quaternion.identity) as GameObject;
    }
    
    //////////////////////////////// Audio ///////////////////////////////////
    public void cd_audioplay1()
    {
        // The clip path is Application.dataPath, then cd_path, then the file name, joined with no
        // separator added.
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "091.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay2()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "092.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay3()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "093.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }
}
