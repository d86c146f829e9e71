/*
 * Plays the page's three clips, 003 to 005, by joining Application.dataPath, the manager's cd_path
 * and a file name, then passing the result to EBookGameManager.OnShowAudioPlayer.
 */
using UnityEngine;

public class page_2_script : MonoBehaviour {

    // Game Manager
    private GameObject GameManagerObj;
    private EBookGameManager ebookGameManager;

    void Start () {
        // Requires an active object named EBookGameManager; without one, GetComponent on the next
        // line throws, and the audio handlers below depend on this assignment.
        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
    }
	
    
    void Update () {
		
	}


    // Audio Play
    public void cd_audioplay_01()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "003.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay_02()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "004.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }

    public void cd_audioplay_03()
    {
        string szFullpath = Application.dataPath + ebookGameManager.cd_path + "005.mp3";
        ebookGameManager.OnShowAudioPlayer(szFullpath);
    }
}
