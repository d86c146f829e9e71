/*
 * Runs the turns of a board game. StartGame shows only the first PlayerNumber pieces (read from
 * PlayerPrefs) and sets every piece on square 0. It must run before the dice callbacks, because it
 * allocates pieceSquare. OnDiceNumber moves the current piece and opens a question panel for the
 * square it lands on. OnQuitQuestion closes that panel, undoes the move when PlayerPrefs
 * QuestionIsCorrect is 0, then passes the turn and re-enables the dice button.
 */
using UnityEngine;

public class BoardGameController : MonoBehaviour {

	//squares[0] is the start; square n asks question n
	public GameObject[] squares;
	public GameObject[] pieces;
	public AudioClip diceAudio;
	public GameObject questionPanelPrefab;
	public GameObject DiceButtonObject;

	//set by BoardGameDice once the die has settled
	public int totalDicedNumber;

	private AudioSource audio;
	private GameObject questionPanel;
	private int[] pieceSquare;
	private int playerNumber;
	private int currentPlayer;
	private int previousSquare;

	void Start () {
		audio = GetComponent<AudioSource> ();
	}

	public void StartGame(){
		playerNumber = PlayerPrefs.GetInt ("PlayerNumber");
		pieceSquare = new int[pieces.Length];
		for (int i = 0; i < pieces.Length; i++) {
			pieces[i].SetActive (i < playerNumber);
			MovePiece (i, 0);
		}
		currentPlayer = 0;
	}

	public void OnDiceThrowSound(){
		audio.clip = diceAudio;
		audio.Play ();
	}

	public void OnDiceNumber(){
		previousSquare = pieceSquare[currentPlayer];
		// With 10 squares, a piece on 7 and a roll of 5, Min(12, 9) stops the piece on square 9,
		// the last square.
		MovePiece (currentPlayer, System.Math.Min (previousSquare + totalDicedNumber, squares.Length - 1));

		questionPanel = NGUITools.AddChild (gameObject, questionPanelPrefab);
		questionPanel.SendMessage ("OnStart", pieceSquare[currentPlayer]);
	}

	public void OnQuitQuestion(){
		Destroy (questionPanel);
		if (PlayerPrefs.GetInt ("QuestionIsCorrect") == 0)
			MovePiece (currentPlayer, previousSquare);

		//a piece on the last square wins: the dice stay off
		if (pieceSquare[currentPlayer] == squares.Length - 1)
			return;

		currentPlayer = (currentPlayer + 1) % playerNumber;
		DiceButtonObject.GetComponent<UIButton> ().enabled = true;
	}

	void MovePiece(int player, int square){
		pieceSquare[player] = square;
		pieces[player].transform.position = squares[square].transform.position;
	}
}
