/*
 * Buttons for one page, working through the EBookGameManager that Start finds by name. They play
 * song index 6, open board game 3, spawn one activity prefab, and play audio tracks 049 to 051
 * from under the data folder.
 */
using UnityEngine;

public class page_16_script : MonoBehaviour {
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	private GameObject ActivityPlayer;
	
	// Use this for initialization
	void Start () {
		
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnShowSongPlayer() {
		
		ebookGameManager.SongPlay(6);
		
	}
	
	public void OnShowBoardgame() {
		
		ebookGameManager.OnShowBoardGame(3);
		
	}
	
	public void OnShowActivityPlayer1(int UnitNum) {

		// UnitNum is not read. The prefab is fixed and spawned at z 0.
		GameObject Pf_Activity01 = Resources.Load("Activity/prefabs/Activity_1601") as GameObject;
		ActivityPlayer = Instantiate(Pf_Activity01, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}
	
	public void OnQuitActivityPlayer() {
		
		// Destroys the instance stored by the last spawn.
		Destroy(ActivityPlayer);
	}
	
	public void cd_audioplay1() {
		
		// The track name is appended straight after cd_path, with no separator added here.
		string path = Application.dataPath + ebookGameManager.cd_path + "049.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
	
	public void cd_audioplay2() {
		
		string path = Application.dataPath + ebookGameManager.cd_path + "050.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
	
	public void cd_audioplay3() {
		
		string path = Application.dataPath + ebookGameManager.cd_path + "051.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
	


}
