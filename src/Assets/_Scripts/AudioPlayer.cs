/*
 * Drives a playback bar for audio that EBookGameManager plays. Elapsed time is counted here by
 * adding frame time while not paused, and it is shown on audioProgress as a fraction of the clip
 * length that OnSetTargetFile supplies. Slider moves, play/pause and volume controls are forwarded
 * to the manager. The play button's sprites swap between play and pause icons to match isPause.
 * Start turns the root UI camera off, and OnQuitAudioPlayer turns it back on.
 */
using UnityEngine;
using System.Collections;

public class AudioPlayer : MonoBehaviour {
	public UIProgressBar audioProgress;
	public UIProgressBar volumeProgress;
	private bool isPause;

	private float audioLength;
	private float runningTime;//当前歌曲的播放时间

	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;

	public GameObject volumeBar;
	private bool isMouse;//是否点击了mouse

	private bool isVolume;

	private UICamera rootUICamera;

	private int isReview;//-1回顾；1学习
	
	// Use this for initialization
	void Start () {
		volumeBar.SetActive(false);
		GameManagerObj = GameObject.Find("EBookGameManager");
		ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
		// PlayerPrefs.GetInt returns 0 when the key is missing, which matches neither mode.
		isReview = PlayerPrefs.GetInt("isReview");
		isPause = false;
		
		GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_pause";
		GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_pause";
		GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_pause";
		rootUICamera = GameObject.Find("UIRootCamera").GetComponent<UICamera>();
		rootUICamera.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!isPause){
			runningTime += Time.deltaTime;
			// For example, 30 s into a 120 s clip gives 0.25.
			audioProgress.value = runningTime / audioLength;
		}

	}

	//讲进度条得到曲目转化为时间实现歌曲范围播放
	public void ChangeAudio(){
		// The reverse mapping: a value of 0.5 on a 120 s clip gives 60 s.
		runningTime = audioProgress.value * audioLength;
		// At the end of the bar, study mode (isReview 1) also closes the player; every mode pauses
		// and rewinds both bar and audio to zero.
		if(audioProgress.value == 1){
			if (isReview == 1) {
				OnQuitAudioPlayer();
			}
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_play";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_play";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_play";
			ebookGameManager.OnPause ();
			isPause = true;
			audioProgress.value = 0;
			ebookGameManager.SetAudio(0);	
		}
		//如果是编辑音频则实现修改后拉动进度条播放
		if(Input.GetMouseButtonDown(0)){
			isMouse = true;
		}
		if(isMouse && Input.GetMouseButtonUp(0)){
			isMouse = false;
			runningTime = audioProgress.value * audioLength;
			StartCoroutine("PlayUAudio");
		}
	}

	IEnumerator PlayUAudio(){
		// runningTime is read after the wait, so it includes any frames counted during it.
		yield return new WaitForSeconds(0.1f);
		ebookGameManager.SetAudio(runningTime);
	}

	//改变音量
	public void ChangeVolume(){
		ebookGameManager.SetVolume(volumeProgress.value);
	}

	public void OnButtonVolume () {
		// Each call flips the volume bar between shown and hidden.
		if(!isVolume){
			isVolume = true;
			volumeBar.SetActive(true);
		}else{
			isVolume = false;
			volumeBar.SetActive(false);
		}
	}

	//音频播放/暂停按钮响应
	public void OnButtonPlay () {
		// Play or pause also closes the volume bar.
		isVolume = false;
		volumeBar.SetActive(false);
		if(!isPause){
			isPause = true;
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_play";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_play";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_play";
			ebookGameManager.OnPause ();
		}else{
			isPause = false;
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().normalSprite = "playbar_icon_pause";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().hoverSprite = "playbar_icon_pause";
			GameObject.Find("ButtonPlay").GetComponent<UIButton>().pressedSprite = "playbar_icon_pause";
			ebookGameManager.AudioPlay();
		}
	}
	//响应关闭按钮
	public void OnQuitAudioPlayer(){
		ebookGameManager.OnQuitAudioPlayer();
		rootUICamera.enabled = true;
		PlayerPrefs.SetString("AudioIsPlaying","N");

	}
	//得到选中文件的音频长度
	public void OnSetTargetFile(AudioClip audioclip){
		// Update divides by this value, so it must be set before playback.
		audioLength = audioclip.length;
	}
}
