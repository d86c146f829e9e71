/*
 * Backs one page's buttons. Four handlers load an activity prefab from Resources and instantiate
 * it, keeping the newest instance in ActivityPlayer for OnQuitActivityPlayer to destroy. Three CD
 * handlers build an mp3 file path and pass it to the EBookGameManager cached at Start.
 */
using UnityEngine;

public class page_10_script : MonoBehaviour {
	#region Script Settings
	private GameObject GameManagerObj;
	
	private EBookGameManager ebookGameManager;
	#endregion
	
	#region Activity Controller Settings
	private  GameObject ActivityPlayer;
	#endregion
	
	// Use this for initialization
	void Start () {
		// An active object named EBookGameManager is required. Every CD handler uses the reference
		// cached here.
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	#region Show Activity Player
	public void OnShowActivityPlayer1(int UnitNum)
	{
		// Resources.Load gives null if no prefab exists at that path, and Instantiate then throws.
		GameObject AC_Obj = Resources.Load("Activity/prefabs/Activity_1001") as GameObject;
		ActivityPlayer = Instantiate(AC_Obj, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer2(int UnitNum)
	{
		GameObject AC_Obj = Resources.Load("Activity/prefabs/Activity_1002") as GameObject;
		// This activity is placed at z 100; the other three go at z 0.
		ActivityPlayer = Instantiate(AC_Obj, new Vector3(0, -15, 100), Quaternion.identity) as GameObject;
	}
	
	public void OnShowActivityPlayer3(int UnitNum)
	{
		GameObject AC_Obj = Resources.Load("Activity/prefabs/Activity_1003") as GameObject;
		ActivityPlayer = Instantiate(AC_Obj, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}

  public void OnShowActivityPlayer4(int UnitNum)
	{
		GameObject AC_Obj = Resources.Load("Activity/prefabs/1004_Activity") as GameObject;
		ActivityPlayer = Instantiate(AC_Obj, new Vector3(0, -15, 0), Quaternion.identity) as GameObject;
	}
	#endregion
	#region Exit Activity Player
	public void OnQuitActivityPlayer()
	{
		// Only the instance opened most recently is held in ActivityPlayer, so only that one is
		// destroyed.
		Destroy(ActivityPlayer);
	}
	#endregion
	
	#region CD Button
	public void cd_audioplay1()
	{
		// This is plain concatenation, so cd_path must carry the separators between dataPath and
		// the file name.
		string audioPath = Application.dataPath + ebookGameManager.cd_path + "029.mp3";
        ebookGameManager.OnShowAudioPlayer(audioPath);
	}
	
	public void cd_audioplay2()
	{
		string audioPath = Application.dataPath + ebookGameManager.cd_path + "030.mp3";
		ebookGameManager.OnShowAudioPlayer(audioPath);
	}
	
	public void cd_audioplay3()
	{
		string audioPath = Application.dataPath + ebookGameManager.cd_path + "031.mp3";
		ebookGameManager.OnShowAudioPlayer(audioPath);
	}
	#endregion
}
