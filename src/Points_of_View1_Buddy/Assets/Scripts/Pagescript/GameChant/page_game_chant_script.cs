/*
 * Links the scene's "ButtonGame" UIButton, when one exists, to open the board game numbered
 * gameNum through the shared EBookGameManager.
 */
using UnityEngine;

public class page_game_chant_script : MonoBehaviour {
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	
	private UIButton gameButton;
	
	public int gameNum;
	
	// Use this for initialization
	void Start () {
		GameManagerObj = GameObject.Find ("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager> ();
		
		GameObject gameButtonObj = GameObject.Find ("ButtonGame");
		if (gameButtonObj != null) {
			gameButton = gameButtonObj.GetComponent<UIButton> ();
		}
		
		if (gameButton != null) {
			// The delegate finds OnShowBoardgame by its string name, so renaming that method
			// breaks the link without any compile error.
			EventDelegate eventDelegateOnShowBoardgame = new EventDelegate (this.gameObject.GetComponent<page_game_chant_script> (), "OnShowBoardgame");
			EventDelegate.Add (gameButton.onClick, eventDelegateOnShowBoardgame);
		}
	}
	
	public void OnShowBoardgame() {
		
		ebookGameManager.OnShowBoardGame (gameNum);
	}
}
