/*
 * Page handlers working through the shared EBookGameManager found in Start. Four handlers store
 * the passed unit number under "Unit" and spawn one activity prefab from Resources. The quit
 * handler destroys the latest activity, and three handlers play page audio clips 026 to 028.
 */
using UnityEngine;

public class page_9_script : MonoBehaviour {
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	/// <summary>
	/// Every show call overwrites this, so with two activities open, quitting removes only the
	/// newer one.
	/// </summary>
	private GameObject ActivityPlayer;

	// Use this for initialization
	void Start () {
		GameManagerObj = GameObject.Find ("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnShowActivityPlayer1 (int UnitNum) {
		
		PlayerPrefs.SetInt ("Unit", UnitNum);
		GameObject anyPrefab = Resources.Load ("Activity/prefabs/Activity_0901") as GameObject;
		// Activities 1 and 3 spawn at z 100, while 2 and 4 spawn at z 0.
		ActivityPlayer = Instantiate (anyPrefab, new Vector3 (0, -15, 100), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer2 (int UnitNum) {

		PlayerPrefs.SetInt ("Unit", UnitNum);
		GameObject anyPrefab = Resources.Load ("Activity/prefabs/Activity_0902") as GameObject;
		ActivityPlayer = Instantiate (anyPrefab, new Vector3 (0, -15, 0), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer3 (int UnitNum) {

		PlayerPrefs.SetInt ("Unit", UnitNum);
		GameObject anyPrefab = Resources.Load ("Activity/prefabs/Activity_0903") as GameObject;
		ActivityPlayer = Instantiate (anyPrefab, new Vector3 (0, -15, 100), Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer4 (int UnitNum) {
		
		PlayerPrefs.SetInt ("Unit", UnitNum);
		// This prefab path puts the number before "Activity", unlike the other three.
		GameObject anyPrefab = Resources.Load ("Activity/prefabs/0904_Activity") as GameObject;
		ActivityPlayer = Instantiate (anyPrefab, new Vector3 (0, -15, 0), Quaternion.identity) as GameObject;
	}

	public void OnQuitActivityPlayer() { Destroy (ActivityPlayer); }	
	
	/// <summary>
	/// Unlike the page 7 handlers, no "AudioIsPlaying" check gates these calls. Each call builds
	/// the path from Application.dataPath plus the manager's cd_path and passes it to the manager's
	/// audio player.
	/// </summary>
	public void cd_audioplay1() {
		string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "026.mp3";
		ebookGameManager.OnShowAudioPlayer (newSoundPath);
	}
	
	public void cd_audioplay2() {
		string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "027.mp3";
		ebookGameManager.OnShowAudioPlayer (newSoundPath);
	}
	
	public void cd_audioplay3() {
		string newSoundPath = Application.dataPath + ebookGameManager.cd_path + "028.mp3";
		ebookGameManager.OnShowAudioPlayer (newSoundPath);
	}
}
