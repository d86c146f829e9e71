/*
 * Handles the buttons of one e-book page. On start it looks up the shared EBookGameManager, then
 * passes it song and audio-track requests. It also spawns and removes activity prefabs loaded from
 * Resources. The song and audio handlers read the cached manager, so they depend on Start having
 * run first.
 */
using UnityEngine;

public class page_18_script : MonoBehaviour {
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

	public void OnShowSongPlayer(){
		ebookGameManager.SongPlay(7);
	}

	public void OnShowActivityPlayer1(int UnitNum){
		GameObject ActivityJS1801 = Resources.Load("Activity/prefabs/Activity_1801") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1801,new Vector3(0,-15,0),Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer2(int UnitNum){
		GameObject ActivityJS1802 = Resources.Load("Activity/prefabs/Activity_1802") as GameObject;
		ActivityPlayer = Instantiate(ActivityJS1802,new Vector3(0,-15,100),Quaternion.identity) as GameObject;
	}

	public void OnQuitActivityPlayer(){
		Destroy(ActivityPlayer);
	}

	public void cd_audioplay1(){
		string filePath1 = Application.dataPath+ebookGameManager.cd_path+"057.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath1);
	}

	public void cd_audioplay2(){
		string filePath2 = Application.dataPath+ebookGameManager.cd_path+"058.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath2);
	}

	public void cd_audioplay3(){
		string filePath3 = Application.dataPath+ebookGameManager.cd_path+"059.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath3);
	}
	
	
}
