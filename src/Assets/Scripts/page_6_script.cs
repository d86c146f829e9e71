/*
 * Page controller for a song, a board game, one activity and three audio clips. Song and board
 * game requests pass fixed indices to the EBookGameManager found in Start. The activity handler
 * stores the unit number in PlayerPrefs, spawns the prefab and keeps it for OnQuitActivityPlayer.
 */
using UnityEngine;

public class page_6_script : MonoBehaviour {
	
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	private GameObject ActivityPlayer;

	// Use this for initialization
	void Start () 
	{
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}

	// Update is called once per frame
	void Update () {	

	}

	public void OnShowSongPlayer()
	{
		ebookGameManager.SongPlay(2);
	}

	public void OnShowBoardgame()
	{
		// Board game index 1 here and song index 2 above are chosen per page, and the manager sets
		// what they mean.
		ebookGameManager.OnShowBoardGame(1);
	}

	public void OnShowActivityPlayer1(int UnitNum)
	{
		PlayerPrefs.SetInt("Unit", UnitNum);
		
		GameObject Books = Resources.Load("Activity/prefabs/Activity_0601") as GameObject;
		ActivityPlayer = Instantiate(Books, new Vector3(0f, -15f, 100f), Quaternion.identity) as GameObject;
	}

	public void OnQuitActivityPlayer()
	{
		Destroy(ActivityPlayer);
	}

	public void cd_audioplay1()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "015" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay2()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "016" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay3()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "017" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}
}
