/*
 * Connects page controls to shared e-book services: Start looks up the EBookGameManager component,
 * the song and audio handlers forward requests to it, and the activity handlers spawn prefabs
 * loaded from Resources. Start must run before any handler that uses ebookGameManager.
 */
using UnityEngine;

public class page_38_script : MonoBehaviour {

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;

	// Use this for initialization
	void Start () 
	{
		GameManagerObj = GameObject.Find("EBookGameManager");
		// Requires an active object named EBookGameManager that carries this component; if Find
		// returns null, GetComponent throws.
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}

	public void OnShowSongPlayer()
	{
		ebookGameManager.SongPlay(15);
	}

	public void OnShowActivityPlayer1(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_3801") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 0), Quaternion.identity);
	}

	public void OnShowActivityPlayer2(int UnitNum)
	{
		GameObject Books = Resources.Load("Activity/prefabs/Activity_3802") as GameObject;
		Instantiate(Books, new Vector3(0f, -15f, 100f), Quaternion.identity);
	}

	public void cd_audioplay1()
	{
		// Plain concatenation adds no separator, so cd_path must supply its own slashes around the
		// clip number.
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "125" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay2()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "126" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}

	public void cd_audioplay3()
	{
		string AudioPath = Application.dataPath + ebookGameManager.cd_path + "127" + ".mp3";
		ebookGameManager.OnShowAudioPlayer(AudioPath);
	}
}
