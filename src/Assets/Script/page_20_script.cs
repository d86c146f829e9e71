/*
 * Forwards this page's three audio buttons to the EBookGameManager found in Start and spawns four
 * activity prefabs from Resources. The spawned activities are not stored, so this class holds no
 * handle to remove them.
 */
using UnityEngine;

public class page_20_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;
	// Use this for initialization

	void Start () {

		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		
	}

	public void cd_audioplay1(){
		// The file name is appended directly to dataPath and cd_path, so cd_path must supply the
		// separators. Start must have run first, or ebookGameManager is null.
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"063.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"064.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"065.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityDH2001 = Resources.Load("Activity/prefabs/Activity_2001") as GameObject;
		// The result of Instantiate is discarded. If Resources.Load finds no prefab at this path
		// it returns null, and Instantiate then throws.
		Instantiate(ActivityDH2001,new Vector3(0,-15,0),Quaternion.identity);
	}
	
	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityDH2002 = Resources.Load("Activity/prefabs/Activity_2002") as GameObject;
		Instantiate(ActivityDH2002,new Vector3(0,-15,100),Quaternion.identity);
	}

	public void OnShowActivityPlayer3(int UnitNum){
		GameObject ActivityDH2003 = Resources.Load("Activity/prefabs/Activity_2003") as GameObject;
		Instantiate(ActivityDH2003,new Vector3(0,-15,100),Quaternion.identity);
	}

	public void OnShowActivityPlayer4(int UnitNum){
		GameObject ActivityDH2004 = Resources.Load("Activity/prefabs/Activity_2004") as GameObject;
		Instantiate(ActivityDH2004,new Vector3(0,-15,100),Quaternion.identity);
	}

}
