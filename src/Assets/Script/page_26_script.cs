/*
 * Hands this page's song, board game and three audio buttons to the EBookGameManager cached in
 * Start, passing fixed numbers or file names. It also spawns one activity prefab from Resources
 * without storing it.
 */
using UnityEngine;

public class page_26_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;

	void Start () {
		
		// Every handler except OnShowActivityPlayer1 reads ebookGameManager, so they fail with a
		// null reference if called before this runs.
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		
	}
	
	public void OnShowSongPlayer(){
		ebookGameManager.SongPlay(10);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2601 = Resources.Load("Activity/prefabs/Activity_2601") as GameObject;
		Instantiate(ActivityDH2601,new Vector3(0,-15,0),Quaternion.identity);
	}

	public void OnShowBoardgame(){
		ebookGameManager.OnShowBoardGame(5);
	}

	public void cd_audioplay1(){
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"083.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"084.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"085.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
}
