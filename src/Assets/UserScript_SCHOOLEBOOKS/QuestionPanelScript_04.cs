/*
 * Shows one question out of ten. Start links to the BoardGameController on the GameController
 * object, hides the answer label and plays the question clip after 0.1 s. OnStart stores the
 * question number and sets the matching picture and answer text, and OnButtonSpeak uses the same
 * number to play the spoken answer and shows the label a second later. OnButtonQuit passes the
 * clicked object's tag to the controller through PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class QuestionPanelScript_04 : MonoBehaviour {

	public AudioClip questionAudio;
	
	//全部音频
	public AudioClip answerAudio_01;
	public AudioClip answerAudio_02;
	public AudioClip answerAudio_03;
	public AudioClip answerAudio_04;
	public AudioClip answerAudio_05;
	public AudioClip answerAudio_06;
	public AudioClip answerAudio_07;
	public AudioClip answerAudio_08;
	public AudioClip answerAudio_09;
	public AudioClip answerAudio_10;

	private AudioSource audio;
	private BoardGameController gameController;
	private GameObject GameManagerObj;
	public UISprite questionImage;
	public UILabel answerLabel;
	private int currentQuestionNumber;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();

		// Find returns null when no object has this name, and the next line then throws.
		GameManagerObj = GameObject.Find ("GameController");
		gameController = GameManagerObj.GetComponent<BoardGameController> ();
		answerLabel.enabled = false;
		StartCoroutine ("questionPlay");
	}

	IEnumerator questionPlay()
	{
		yield return new WaitForSeconds (0.1f);
		audio.clip = questionAudio;
		audio.Play ();
	}

	void OnStart(int currentQuestion)
	{
		// Only 1 to 10 match a case. Any other number keeps the earlier sprite and text but is
		// still stored for OnButtonSpeak.
		currentQuestionNumber = currentQuestion;

		switch (currentQuestionNumber) 		//判断图片
		{
		case 1:
			questionImage.spriteName = "1902_pic_01";
			answerLabel.text="Can you read? / Yes, I can.";
			break;
		case 2:
			questionImage.spriteName = "1902_pic_02";
			answerLabel.text="Can you fly a kite? / No, I can’t.";
			break;
		case 3:
			questionImage.spriteName = "1902_pic_03";
			answerLabel.text="Can you cut? / Yes, I can.";
			break;
		case 4:
			questionImage.spriteName = "1902_pic_04";
			answerLabel.text="Can you ride a bike? / Yes, I can.";
			break;
		case 5:
			questionImage.spriteName = "1902_pic_05";
			answerLabel.text="Can you play soccer? / No, I can’t.";
			break;
		case 6:
			questionImage.spriteName = "1902_pic_06";
			answerLabel.text="Can you listen? / Yes, I can.";
			break;
		case 7:
			questionImage.spriteName = "1902_pic_07";
			answerLabel.text="Can you draw? / No, I can’t.";
			break;
		case 8:
			questionImage.spriteName = "1902_pic_08";
			answerLabel.text="Can you write? / Yes, I can.";
			break;
		case 9:
			questionImage.spriteName = "1902_pic_09";
			answerLabel.text="Can you jump rope? / No, I can’t.";
			break;
		case 10:
			questionImage.spriteName = "1902_pic_10";
			answerLabel.text="Can you count? / Yes, I can.";
			break;
		}
	}

	//点击朗读按钮
	public void OnButtonSpeak()
	{
		//各题朗读音频
		switch (currentQuestionNumber) 
		{
		case 1:
			audio.clip = answerAudio_01;
			break;
		case 2:
			audio.clip = answerAudio_02;
			break;
		case 3:
			audio.clip = answerAudio_03;
			break;
		case 4:
			audio.clip = answerAudio_04;
			break;
		case 5:
			audio.clip = answerAudio_05;
			break;
		case 6:
			audio.clip = answerAudio_06;
			break;
		case 7:
			audio.clip = answerAudio_07;
			break;
		case 8:
			audio.clip = answerAudio_08;
			break;
		case 9:
			audio.clip = answerAudio_09;
			break;
		case 10:
			audio.clip = answerAudio_10;
			break;
		}
		
		// With a number outside 1 to 10, such as 0 before OnStart has run, no clip is assigned and
		// this plays again the clip already loaded, for example the question clip.
		audio.Play ();
		StartCoroutine ("EndAnswer");
	}

	IEnumerator EndAnswer()
	{
		yield return new WaitForSeconds (1f);
		answerLabel.enabled = true;
	}
	//单击题目框退出
	public void OnButtonQuit(GameObject go)
	{
		// A non-integer tag makes int.Parse throw. The value is written before OnQuitQuestion
		// runs, so it is already in place during that call.
		int isCorrect = int.Parse (go.tag);
		PlayerPrefs.SetInt ("QuestionIsCorrect", isCorrect);
		gameController.OnQuitQuestion ();
	}
}
