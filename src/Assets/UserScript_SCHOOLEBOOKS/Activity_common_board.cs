/*
 * Runs a board-game activity on top of an e-book page and then removes it. Start hides the page's
 * buttons and model, turns off the page's UI camera, covers the page with blinds and shows the
 * player-count choice. OnButtonStart records the choice and starts the game. OnQuitActivityPlayer
 * reverses each Start step and clears the dice. Start must run before either handler, because both
 * use references that Start fills in.
 */
using UnityEngine;

public class Activity_common_board : MonoBehaviour {

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	private GameObject PageObject;
	private GameObject objBlind;
	private GameObject prefabBlind;
	private GameObject PageModel;
	
	private UICamera rootUICamera;
	
	private BoardGameDice diceScript;
	public GameObject DiceObject;
	
	public GameObject SelectionPlayerObject;
	
	private GameObject gameManager;
	private BoardGameController gameController;
	
	public GameObject DiceButtonObject;
	
	void Start () {

		GameManagerObj = GameObject.Find ("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager> ();	
		ebookGameManager.HidePageButtons ();
		
		//사람 숨기기 
		PageModel = GameObject.Find ("ModelPivot");
		PageModel.SetActive (false);
		
		rootUICamera = GameObject.Find ("UIRootCamera").GetComponent<UICamera> ();
		// With this UI camera off, its UI events stop reaching the page under the activity.
		// OnQuitActivityPlayer turns it back on.
		rootUICamera.enabled = false;
		
		
		ebookGameManager.ShowBlind  ();
		
		
		gameManager = GameObject.FindGameObjectWithTag ("GameController");
		gameController = gameManager.GetComponent<BoardGameController> ();
		
		DiceButtonObject.SetActive (false);
		SelectionPlayerObject.SetActive (true);
		
		
		prefabBlind = Resources.Load ("MainPrefabs/Blind") as GameObject;
		// The instance is kept in a field so that OnQuitActivityPlayer can destroy this exact
		// blind.
		objBlind = Instantiate (prefabBlind, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;
	}
	
	public void OnQuitActivityPlayer(){
		rootUICamera.enabled = true;
		

		PageModel.SetActive (true);
		ebookGameManager.HideBlind  ();
		ebookGameManager.OnQuitBoardGame ();
		ebookGameManager.ShowPageButtons ();
		
		//----------------------------------- //주사위 없애기
		diceScript= DiceObject.GetComponent<BoardGameDice>();
		diceScript.DiceClear();
		//--------------------------------------
		
		Destroy (objBlind);
	}	
	
	public void OnButtonStart(GameObject go){
		// The pressed button's tag carries the player count, so every selection button needs a
		// numeric tag; int.Parse throws on anything else. The value is written before StartGame
		// runs, so a read of that key during that call already sees it.
		int playerNumber = int.Parse(go.tag);
		PlayerPrefs.SetInt("PlayerNumber", playerNumber);
		SelectionPlayerObject.SetActive (false);
		gameController.StartGame ();
		
		DiceButtonObject.SetActive (true);
	}
	
	
	
	public void OnButtonDice(){
		UIButton diceButton =DiceButtonObject.GetComponent<UIButton> ();
		// Disabling the component blocks further presses. Nothing in this class turns it back on.
		diceButton.enabled=false;


	}
	
	
	
	
	
}
