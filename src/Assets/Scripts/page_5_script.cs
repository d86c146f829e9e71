/*
 * Page controller that stores the unit number in PlayerPrefs, spawns one of three activity prefabs
 * and keeps the newest one for OnQuitActivityPlayer to destroy. Its three audio handlers build MP3
 * paths from the cd_path of the EBookGameManager found in Start.
 */
using UnityEngine;

public class page_5_script : MonoBehaviour {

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

	public void OnShowActivityPlayer1(int UnitNum)
	{
		PlayerPrefs.SetInt("Unit", UnitNum);

		GameObject Books = Resources.Load("Activity/prefabs/Activity_0501") as GameObject;
		// Only the first activity spawns at z 0; the other two use z 100.
		ActivityPlayer = Instantiate(Books, new Vector3(0f, -15f, 0f), Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer2(int UnitNum)
	{
		PlayerPrefs.SetInt("Unit", UnitNum);

		GameObject Books = Resources.Load("Activity/prefabs/Activity_0502") as GameObject;
		ActivityPlayer = Instantiate(Books, new Vector3(0f, -15f, 100f), Quaternion.identity) as GameObject;
	}

	public void OnShowActivityPlayer3(int UnitNum)
	{
		PlayerPrefs.SetInt("Unit", UnitNum);

		GameObject Books = Resources.Load("Activity/prefabs/Activity_0503") as GameObject;
		ActivityPlayer = Instantiate(Books, new Vector3(0f, -15f, 100f), Quaternion.identity) as GameObject;
	}

	public void OnQuitActivityPlayer()
	{
		// Destroys only the instance last stored in ActivityPlayer, so activities opened earlier
		// stay in the scene.
		Destroy(ActivityPlayer);
	}

	public void cd_audioplay1()
	{
		// Fails with a null reference if called before Start has cached ebookGameManager.
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "012" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay2()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "013" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay3()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "014" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}
}
