/*
 * Sends this page's song and three audio buttons to the EBookGameManager cached in Start. It also
 * spawns two activity prefabs from Resources, one at z 0 and one at z 100, without keeping either
 * instance.
 */
using UnityEngine;

public class page_23_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;


	void Start () {
		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

	}
	
	public void OnShowSongPlayer(){
		ebookGameManager.SongPlay(9);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2301 = Resources.Load("Activity/prefabs/Activity_2301") as GameObject;
		Instantiate(ActivityDH2301,new Vector3(0,-15,0),Quaternion.identity);
	}

	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityDH2302 = Resources.Load("Activity/prefabs/Activity_2302") as GameObject;
		Instantiate(ActivityDH2302,new Vector3(0,-15,100),Quaternion.identity);
	}

	public void cd_audioplay1(){
		// No separator is added between the parts, so cd_path must provide any slashes around it.
		// ebookGameManager is null until Start has run.
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"074.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"075.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"076.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
	
	
}
