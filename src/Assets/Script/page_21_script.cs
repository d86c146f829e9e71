/*
 * Routes this page's buttons to the shared EBookGameManager fetched in Start. It requests a song,
 * a board game and three audio tracks by fixed number or file name. It also spawns one activity
 * prefab from Resources without keeping a reference to it.
 */
using UnityEngine;

public class page_21_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;

	void Start () {
		
		// Find matches only an active object with this exact name. If none exists it returns null,
		// and the GetComponent call throws.
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		
	}

	public void OnShowSongPlayer(){
		ebookGameManager.SongPlay(8);
	}

	public void OnShowBoardgame(){
		ebookGameManager.OnShowBoardGame(4);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2101 = Resources.Load("Activity/prefabs/Activity_2101") as GameObject;
		Instantiate(ActivityDH2101,new Vector3(0,-15,0),Quaternion.identity);
	}

	public void cd_audioplay1(){
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"066.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"067.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"068.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
}
