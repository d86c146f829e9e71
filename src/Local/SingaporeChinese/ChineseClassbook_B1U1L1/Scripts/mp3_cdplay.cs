/*
 * Plays CD tracks through the scene's EBookGameManager. Each cd_audioplayN passes
 * CDAudioIndex[N-1] to its OnShowAudioPlayer.
 */
using UnityEngine;

public class mp3_cdplay : MonoBehaviour {
	
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	public  AudioClip[] CDAudioIndex;
	
	
	// Use this for initialization
	void Start () {
		// An active object named EBookGameManager must exist at Start, or the next line fails.
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		
	}
	
	/// <summary>
	/// CDAudioIndex needs as many clips as the highest button in use: five for cd_audioplay5.
	/// </summary>
	public void cd_audioplay1()
	{
		ebookGameManager.OnShowAudioPlayer(CDAudioIndex[0]);
	}
	
	public void cd_audioplay2()
	{
		ebookGameManager.OnShowAudioPlayer(CDAudioIndex[1]);
	}
	
	public void cd_audioplay3()
	{
		ebookGameManager.OnShowAudioPlayer(CDAudioIndex[2]);
	}
	
	public void cd_audioplay4()
	{
		ebookGameManager.OnShowAudioPlayer(CDAudioIndex[3]);
	}
	
	public void cd_audioplay5()
	{
		ebookGameManager.OnShowAudioPlayer(CDAudioIndex[4]);
	}
	
}
