/*
 * Four activity buttons and three audio buttons for one page, all depending on the
 * EBookGameManager that Start finds by name. Each activity handler loads a fixed prefab from
 * Resources, spawns it, and keeps it in the single ActivityPlayer field that the quit handler
 * destroys.
 */
using UnityEngine;

public class page_15_script : MonoBehaviour {
	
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
	
	/// <summary>
	/// UnitNum is not read. This activity spawns at z 0, while 1502 and 1503 use z 100.
	/// </summary>
	public void OnShowActivityPlayer1(int UnitNum) {
		
		GameObject Pf_Activity01 = Resources.Load("Activity/prefabs/Activity_1501") as GameObject;
		ActivityPlayer = Instantiate(Pf_Activity01, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer2(int UnitNum) {
		
		GameObject Pf_Activity02 = Resources.Load("Activity/prefabs/Activity_1502") as GameObject;
		ActivityPlayer = Instantiate(Pf_Activity02, new Vector3(0, -15, 100), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer3(int UnitNum) {
		
		GameObject Pf_Activity03 = Resources.Load("Activity/prefabs/Activity_1503") as GameObject;
		ActivityPlayer = Instantiate(Pf_Activity03, new Vector3(0, -15, 100), Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer4(int UnitNum) {
		
		// This path puts the number before "Activity", unlike the other three. It must match the
		// asset name under a Resources folder exactly, or the load returns null and Instantiate
		// throws.
		GameObject Pf_Activity04 = Resources.Load("Activity/prefabs/1504_Activity") as GameObject;
		ActivityPlayer = Instantiate(Pf_Activity04, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}
		
	/// <summary>
	/// Only the last spawned activity is referenced, so this destroys that one alone.
	/// </summary>
	public void OnQuitActivityPlayer() {
		
		Destroy(ActivityPlayer);
	}
	
	public void cd_audioplay1() {
		
		// Tracks 046 to 048 are played through the manager's audio player, using a path built from
		// the data folder plus cd_path.
		string path = Application.dataPath + ebookGameManager.cd_path + "046.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
	
	public void cd_audioplay2() {
		
		string path = Application.dataPath + ebookGameManager.cd_path + "047.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
	
	public void cd_audioplay3() {
		
		string path = Application.dataPath + ebookGameManager.cd_path + "048.mp3";
		
		ebookGameManager.OnShowAudioPlayer(path);
	}
}
