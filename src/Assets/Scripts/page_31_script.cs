/*
 * Routes this page's buttons to EBookGameManager and Resources. It starts song 12, opens board
 * game 6, spawns the Activity_3101 prefab, and plays clips 100 to 102 from the cd_path folder. The
 * manager reference is set once in Start and used by every handler except the activity one.
 */
using UnityEngine;
using UnityEngine.Networking;

public class page_31_script : MonoBehaviour {
    // Game Manager
    private GameObject  GameManagerObj;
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
        ebookGameManager.SongPlay(12);
    }

    //////////////////////////////// Boardgame ///////////////////////////////////
    public void OnShowBoardgame()
    {
        ebookGameManager.OnShowBoardGame(6);
    }

    //////////////////////////////// Activity ///////////////////////////////////
    public void OnShowActivityPlayer1(int UnitNum)
    {
        ////// PopUpObject //////
        Object pop_obj = Resources.Load("Activity/prefabs/Activity_3101") as GameObject;
        /////////////////////////
        
        var obj = Instantiate(pop_obj, new Vector3(0f,-15f,0f), Quaternion.identity) as GameObject;
    }

    //////////////////////////////// Audio ///////////////////////////////////
    public void cd_audioplay1()
    {
        // The path is Application.dataPath, then cd_path, then the file name, joined with no
        // separator added, so cd_path must supply its own slashes.
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "100.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay2()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "101.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay3()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "102.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }
}
