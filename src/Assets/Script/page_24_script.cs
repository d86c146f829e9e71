/*
 * Forwards three audio buttons to the EBookGameManager looked up in Start. It spawns four activity
 * prefabs from Resources, alternating between positions (0,-15,0) and (0,-15,100). The spawned
 * activities are not stored, so this class cannot remove them.
 */
using UnityEngine;

public class page_24_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;
	void Start () {
		
		// Find returns null when no active object has this name, and GetComponent then throws. The
		// manager must therefore exist before this page starts.
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();

		
	}

	public void cd_audioplay1(){
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"077.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"078.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"079.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2401 = Resources.Load("Activity/prefabs/Activity_2401") as GameObject;
		Instantiate(ActivityDH2401,new Vector3(0,-15,0),Quaternion.identity);
	}
	
	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityDH2402 = Resources.Load("Activity/prefabs/Activity_2402") as GameObject;
		Instantiate(ActivityDH2402,new Vector3(0,-15,100),Quaternion.identity);
	}

	public void OnShowActivityPlayer3(int UnitNum){
		GameObject ActivityDH2403 = Resources.Load("Activity/prefabs/Activity_2403") as GameObject;
		Instantiate(ActivityDH2403,new Vector3(0,-15,0),Quaternion.identity);
	}

	public void OnShowActivityPlayer4(int UnitNum){
		// Resources.Load returns null for a path with no prefab, which makes Instantiate throw.
		GameObject page24_4_Activity = Resources.Load("Activity/prefabs/Activity_2404") as GameObject;
		Instantiate(page24_4_Activity,new Vector3(0,-15,100),Quaternion.identity);
	}
	
}
