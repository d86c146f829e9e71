/*
 * Wires the first page's buttons to the shared EBookGameManager. One button plays a fixed audio
 * track, and GotoPage turns a button's numeric tag into a page jump.
 */
using UnityEngine;

public class page_1_script : MonoBehaviour {

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;

	// Use this for initialization
	void Start () {
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void cd_audioplay_01(){

		string filePath = Application.dataPath+ebookGameManager.cd_path+"002.mp3";
		ebookGameManager.OnShowAudioPlayer(filePath);
	}

	/// <summary>
	/// The tag must parse as an integer or int.Parse throws. Tags 1 to 8 map to page 5*tag-2, so
	/// tag 4 gives page 18. Any other number jumps nowhere but still activates preButtonSprite.
	/// </summary>
	public void GotoPage(GameObject go){
		int val = int.Parse(go.tag);
		ebookGameManager.preButtonSprite.SetActive(true);
		switch(val){
		case 1:
			ebookGameManager.GotoPage(3);
			break;
		case 2:
			ebookGameManager.GotoPage(8);
			break;
		case 3:
			ebookGameManager.GotoPage(13);
			break;
		case 4:
			ebookGameManager.GotoPage(18);
			break;
		case 5:
			ebookGameManager.GotoPage(23);
			break;
		case 6:
			ebookGameManager.GotoPage(28);
			break;
		case 7:
			ebookGameManager.GotoPage(33);
			break;
		case 8:
			ebookGameManager.GotoPage(38);
			break;
		}
	}
}
