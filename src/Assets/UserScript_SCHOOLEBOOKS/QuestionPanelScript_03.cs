/*
 * Shows one of ten insect questions on a board-game panel, each with a picture and an answer
 * sentence. Start plays the question clip after a short delay and hides the answer. OnStart sets
 * the number, picture and answer text. OnButtonSpeak plays the matching answer clip and reveals
 * the text one second later. OnButtonQuit stores whether the answer counted as correct and then
 * calls the controller.
 */
using UnityEngine;
using System.Collections;

public class QuestionPanelScript_03 : MonoBehaviour {
	//질문 오디오
	public AudioClip questionAudio;
	//정답 오디오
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
	
	//게임 컨트롤
	private BoardGameController gameController; //게임컨트롤러
	private GameObject GameManagerObj;		//게임 필요한 매니저
	
	//질문
	public UISprite questionImage;
	public UILabel answerLabel;

	private int currentQuestionNumber;		//현재 발판의 번호
	
	
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>(); 
		
		// The controller is found by object name here, not by tag.
		GameManagerObj = GameObject.Find ("GameController");
		gameController = GameManagerObj.GetComponent<BoardGameController> ();
		
		// The label stays hidden until EndAnswer runs, so the answer text set by OnStart cannot be
		// seen while the question plays.
		answerLabel.enabled = false;
		
		StartCoroutine ("questionPlay");
	}
	
	IEnumerator questionPlay(){
		yield return new WaitForSeconds (0.1f);			//질문을 바로 읽으면 이상해서 0.1초 딜레이를 준다.
		audio.clip = questionAudio;
		audio.Play ();
	}
	
	/// <summary>
	/// Nothing in this class calls OnStart. Because it is private, outside code can reach it only
	/// by name-based calls such as SendMessage. Numbers outside 1 to 10 leave the picture and text
	/// unchanged.
	/// </summary>
	void OnStart(int currentQuestion){
		currentQuestionNumber = currentQuestion;
		//질문에 따른 그림의 변화
		switch(currentQuestionNumber){
			
		case 1:
			questionImage.spriteName = "1402_pic_01";
			answerLabel.text = "I see an ant.";
			break;
			
		case 2:
			questionImage.spriteName = "1402_pic_02";
			answerLabel.text = "I see a bee.";
			break;
			
		case 3:
			questionImage.spriteName = "1402_pic_03";
			answerLabel.text = "I see a worm.";
			break;

		case 4:
			questionImage.spriteName = "1402_pic_04";
			answerLabel.text = "I see a butterfly.";
			break;

		case 5:
			questionImage.spriteName = "1402_pic_05";
			answerLabel.text = "I see a ladybug.";
			break;

		case 6:
			questionImage.spriteName = "1402_pic_06";
			answerLabel.text = "I see a grasshopper.";
			break;

		case 7:
			questionImage.spriteName = "1402_pic_07";
			answerLabel.text = "I see a spider.";
			break;

		case 8:
			questionImage.spriteName = "1402_pic_08";
			answerLabel.text = "I see a dragonfly.";
			break;

		case 9:
			questionImage.spriteName = "1402_pic_09";
			answerLabel.text = "I see a snail.";
			break;

		case 10:
			questionImage.spriteName = "1402_pic_10";
			// This answer string ends with a trailing space, and the label shows it as written.
			answerLabel.text = "I see a beetle. ";
			break;
		}
	}
	
	
	//버튼 눌렀을때 정답 읽기
	public void OnButtonSpeak(){
		// When the number is outside 1 to 10, no case matches and the last clip set plays again;
		// that is the question clip if no answer has been played.
		switch (currentQuestionNumber) {
			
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
			audio.clip= answerAudio_04;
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
		
		audio.Play ();
		// The label appears one second after the clip starts, however long the clip is.
		StartCoroutine ("EndAnswer");
	}
	
	IEnumerator EndAnswer(){
		yield return new WaitForSeconds (1f);
		answerLabel.enabled = true;
	}
	

	public void OnButtonQuit(GameObject go){
		// The pressed button's tag holds the result, so each quit button needs a numeric tag, or
		// int.Parse throws. The key is written before OnQuitQuestion is called, so a read inside
		// that call sees it.
		int isCorrect = int.Parse(go.tag);
		
		//정답값을 보내기 위해 핑계대도 OnButtonQuit를 게임컨트롤러에 넣으려 했지만, PlayerPrefs(로컬 데이터 저장소)에 넣었다.
		PlayerPrefs.SetInt("QuestionIsCorrect", isCorrect);
		
		gameController.OnQuitQuestion();
	}
}
