/*
 * Page handlers for three numbered audio clips and four activity prefabs. Start resolves the
 * shared EBookGameManager, which the audio handlers need. The activity handlers load a prefab by a
 * fixed Resources path and spawn it without keeping a reference, so nothing in this class removes
 * them.
 */
using UnityEngine;

public class page_40_script : MonoBehaviour {

    private GameObject GameManagerObj;
    private EBookGameManager ebookGameManager;

	// Use this for initialization
	void Start () {
        GameManagerObj = GameObject.Find("EBookGameManager");
        // Throws if no active EBookGameManager object exists. The field then stays null, so every
        // cd_audioplay call fails as well.
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}
	
	public void cd_audioplay1()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "131" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay2()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "132" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay3()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "133" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void OnShowActivityPlayer1(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_4001") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 0f), Quaternion.identity);
	}

	public void OnShowActivityPlayer2(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_4002") as GameObject;
		// Only this activity is placed at z 100; the others on this page spawn at z 0.
		Instantiate(Books, new Vector3(0f, -15f, 100f), Quaternion.identity);
	}

	public void OnShowActivityPlayer3(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_4003") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 0f), Quaternion.identity);
	}

	public void OnShowActivityPlayer4(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_4004") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 0f), Quaternion.identity);
	}
}
