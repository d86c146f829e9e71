/*
 * Wires this page's buttons to the EBookGameManager component, which Start finds by object name
 * and caches. Each public method then either calls the manager or spawns an activity prefab.
 */
using UnityEngine;

public class  page_36_script : MonoBehaviour {

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	
	// Use this for initialization
	void Start () {
    GameManagerObj = GameObject.Find("EBookGameManager");
    ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		
	}
	
	public void OnShowSongPlayer(){
		// The manager receives fixed numbers that pick which song and board game to open.
		ebookGameManager.SongPlay(14);
	}
	
	public void OnShowBoardgame(){
		ebookGameManager.OnShowBoardGame(7);
	}
	
    public void OnShowActivityPlayer1(int UnitNum)
    {
		GameObject LoadPrefabs = Resources.Load("Activity/prefabs/Activity_3601") as GameObject;

		Object.Instantiate(LoadPrefabs, new Vector3(0, -15, 0), Quaternion.identity);        
    }
	
	public void  cd_audioplay1(){
		// The file path is built the same way as the other audio methods: dataPath, then the
		// manager's cd_path, then the file name.
		string path = Application.dataPath + ebookGameManager.cd_path + "117.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}
	public void  cd_audioplay2(){
		string  path = Application.dataPath + ebookGameManager.cd_path + "118.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}
	public void  cd_audioplay3(){
		string  path = Application.dataPath + ebookGameManager.cd_path + "119.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}
}
