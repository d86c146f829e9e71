/*
 * Forwards three audio buttons to the EBookGameManager looked up in Start. Each file path is built
 * from dataPath, the manager's cd_path and a fixed name. It also spawns four activity prefabs from
 * Resources without keeping the instances.
 */
using UnityEngine;

public class page_25_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;

	void Start () {
		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		
	}

	public void cd_audioplay1(){
		// The file name follows cd_path directly, so any separator must already be part of
		// cd_path.
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"080.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"081.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"082.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2501 = Resources.Load("Activity/prefabs/Activity_2501") as GameObject;
		Instantiate(ActivityDH2501,new Vector3(0,-15,0),Quaternion.identity);
	}
	
	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityDH2502 = Resources.Load("Activity/prefabs/Activity_2502") as GameObject;
		Instantiate(ActivityDH2502,new Vector3(0,-15,100),Quaternion.identity);
	}

	public void OnShowActivityPlayer3(int UnitNum){
		GameObject ActivityDH2503 = Resources.Load("Activity/prefabs/Activity_2503") as GameObject;
		Instantiate(ActivityDH2503,new Vector3(0,-15,0),Quaternion.identity);
	}

	public void OnShowActivityPlayer4(int UnitNum){
		// This path names 2504_Activity, with the number first, unlike the other three.
		// Resources.Load must find that exact asset, or it returns null and Instantiate throws.
		GameObject activityDH2504 = Resources.Load("Activity/prefabs/2504_Activity") as GameObject;
		Instantiate(activityDH2504,new Vector3(0,-15,0),Quaternion.identity);
	}
	
}
