/*
 * Connects one page's buttons to the shared EBookGameManager found in Start and passes it fixed
 * audio file names. It also loads four activity prefabs from Resources, keeping the newest
 * instance so OnQuitActivityPlayer can destroy it.
 */
using UnityEngine;

public class page_19_script : MonoBehaviour {
	GameObject GameManagerObj;
	EBookGameManager ebookGameManager;
	// Use this for initialization

	GameObject ActivityPlayer;
	
	void Start () {
		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();


	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityJS1901 = Resources.Load("Activity/prefabs/Activity_1901") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1901,new Vector3(0,-15,100),Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityJS1902 = Resources.Load("Activity/prefabs/Activity_1902") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1902,new Vector3(0,-15,0),Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer3(int UnitNum){
		GameObject ActivityJS1903 = Resources.Load("Activity/prefabs/Activity_1903") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1903,new Vector3(0,-15,0),Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer4(int UnitNum){
		// Resources.Load needs this exact name, 1904_Activity, under a Resources folder. If
		// nothing matches it returns null, and Instantiate then throws.
		GameObject ActivityJS1904 = Resources.Load("Activity/prefabs/1904_Activity") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1904,new Vector3(0,-15,0),Quaternion.identity) as GameObject;
	}
	

	
	public void OnQuitActivityPlayer(){
		Destroy(ActivityPlayer);
	}

	public void cd_audioplay1(){
		// The path is plain string concatenation with no separator added, so cd_path must carry
		// any slashes needed between dataPath and the file name.
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"060.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}
	
	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"061.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}
	
	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"062.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
	
	
	
}
