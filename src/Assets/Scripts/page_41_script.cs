/*
 * Forwards song, board game and audio requests from this page to the EBookGameManager found in
 * Start. It also spawns a single activity prefab from Resources without tracking it.
 */
using UnityEngine;

public class page_41_script : MonoBehaviour {

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	
	void Start () 
	{
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}

	public void OnShowSongPlayer()
	{
		ebookGameManager.SongPlay(16);
	}

	public void OnShowBoardgame()
	{
		// Board game index 8 and song index 16 are fixed for this page, and the manager interprets
		// them.
		ebookGameManager.OnShowBoardGame(8);
	}
	
	public void OnShowActivityPlayer1(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_4101") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 0f), Quaternion.identity);
	}

	public void cd_audioplay1()
	{
		// Joined without separators, giving dataPath, then cd_path, then 134.mp3.
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "134" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay2()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "135" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay3()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "136" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}
}
