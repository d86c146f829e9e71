/*
 * Runs a colouring activity with three rows of six sprites, in which clicking a sprite's button
 * colours it and adds one to that row's count. Submit compares the three counts against 4, 6 and
 * 2. It then slides in one shared popup showing either the correct sprite or the sorry sprite with
 * a matching sound, and slides it out three seconds later. Reveal paints the answer pattern but
 * zeroes the counts and disables submit. Reset uncolours everything, zeroes the counts, and
 * re-enables submit and every sprite button. Submit reads only the counts, never the sprites.
 */
using UnityEngine;
using System.Collections;

public class Activity_1603 : MonoBehaviour {
	
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	
	private AudioSource audio;
	public AudioClip correctSound;
	public AudioClip wrongSound;
	
	public GEAnimNGUI SuccessImageAni;
	public GameObject SuccessImage;
	
	public UIButton submitButton;
	public UIButton revealButton;
	public UIButton resetButton;
	
	public UISprite color_01_01;
	public UISprite color_01_02;
	public UISprite color_01_03;
	public UISprite color_01_04;
	public UISprite color_01_05;
	public UISprite color_01_06;
	public UISprite color_02_01;
	public UISprite color_02_02;
	public UISprite color_02_03;
	public UISprite color_02_04;
	public UISprite color_02_05;
	public UISprite color_02_06;
	public UISprite color_03_01;
	public UISprite color_03_02;
	public UISprite color_03_03;
	public UISprite color_03_04;
	public UISprite color_03_05;
	public UISprite color_03_06;
	
	/// <summary>
	/// Per-row click counts, raised by OnButtonColor_01 to _03 and zeroed by Reveal and Reset.
	/// </summary>
	private int color_01;
	private int color_02;
	private int color_03;
	
	public UIButton button_01_01;
	public UIButton button_01_02;
	public UIButton button_01_03;
	public UIButton button_01_04;
	public UIButton button_01_05;
	public UIButton button_01_06;
	
	public UIButton button_02_01;
	public UIButton button_02_02;
	public UIButton button_02_03;
	public UIButton button_02_04;
	public UIButton button_02_05;
	public UIButton button_02_06;
	
	public UIButton button_03_01;
	public UIButton button_03_02;
	public UIButton button_03_03;
	public UIButton button_03_04;
	public UIButton button_03_05;
	public UIButton button_03_06;
	
	void Awake () {
		// These animation settings are applied only when this component starts enabled.
		if(enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
		}

		// The popup starts inactive and moved out, so each result coroutine can activate it and
		// slide it in.
		SuccessImage.SetActive(false);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	void Start () {
		// audio is assigned here, after Awake, so the sound and result handlers need Start to have
		// run first.
		audio = GetComponent<AudioSource>();
	}
	
	public void OnButtonSubmit () {
		// Worked case: colouring four sprites in row 1, all six in row 2 and two in row 3 gives 4,
		// 6, 2 and shows the correct popup, while 4, 6, 3 goes to Incorrect; submit stays enabled
		// either way.
		if(color_01 == 4 && color_02 == 6 && color_03 == 2) {
			Debug.Log("Correct");
			StartCoroutine(CorrectSuccess());
		}else {
			StartCoroutine(Incorrect());
			Debug.Log("try again !!!!!!");
		}
	}
	IEnumerator CorrectSuccess() {
		// Both result coroutines reuse SuccessImage and change only its sprite name, so pressing
		// Submit again while the popup is up swaps the sprite on the popup already showing.
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		// The popup moves in and its sound starts 0.5 seconds after Submit, and it moves out about
		// 3.5 seconds after the press.
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
			audio.clip = correctSound;
			audio.Play();
		
		// Started as a separate coroutine rather than yielded, so this one ends right away.
		StartCoroutine(ExitSuccessImage());
	}
	IEnumerator ExitSuccessImage() {
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	
	/// <summary>
	/// Same timing as CorrectSuccess, with the sorry sprite and wrongSound; SuccessImage stays
	/// active after it moves out.
	/// </summary>
	IEnumerator Incorrect() {
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
			audio.clip = wrongSound;
			audio.Play();
		
		StartCoroutine(ExitFailImage());
	}
	IEnumerator ExitFailImage() {
		yield return new WaitForSeconds(3f);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	
	
	public void OnButtonReveal() {
		// The revealed pattern colours four sprites in row 1, all six in row 2 and two in row 3,
		// the same counts that Submit accepts.
		color_01_01.spriteName = "1603_item_01_color";
		color_01_02.spriteName = "1603_item_01_color";
		color_01_03.spriteName = "1603_item_01_color";
		color_01_04.spriteName = "1603_item_01_color";
		color_01_05.spriteName = "1603_item_01_nocolor";
		color_01_06.spriteName = "1603_item_01_nocolor";
		color_02_01.spriteName = "1603_item_02_color";
		color_02_02.spriteName = "1603_item_02_color";
		color_02_03.spriteName = "1603_item_02_color";
		color_02_04.spriteName = "1603_item_02_color";
		color_02_05.spriteName = "1603_item_02_color";
		color_02_06.spriteName = "1603_item_02_color";
		color_03_01.spriteName = "1603_item_03_color";
		color_03_02.spriteName = "1603_item_03_color";
		color_03_03.spriteName = "1603_item_03_nocolor";
		color_03_04.spriteName = "1603_item_03_nocolor";
		color_03_05.spriteName = "1603_item_03_nocolor";
		color_03_06.spriteName = "1603_item_03_nocolor";
		// Submit is disabled and the counts are zeroed, so the revealed pattern cannot be
		// submitted; OnButtonReset is the method here that re-enables submit, and sprite buttons
		// keep their state, so later clicks count up from zero.
		submitButton.isEnabled = false;
		
		color_01 = 0;
		color_02 = 0;
		color_03 = 0;
	}
	
	public void OnButtonReset() {
		color_01_01.spriteName = "1603_item_01_nocolor";
		color_01_02.spriteName = "1603_item_01_nocolor";
		color_01_03.spriteName = "1603_item_01_nocolor";
		color_01_04.spriteName = "1603_item_01_nocolor";
		color_01_05.spriteName = "1603_item_01_nocolor";
		color_01_06.spriteName = "1603_item_01_nocolor";
		color_02_01.spriteName = "1603_item_02_nocolor";
		color_02_02.spriteName = "1603_item_02_nocolor";
		color_02_03.spriteName = "1603_item_02_nocolor";
		color_02_04.spriteName = "1603_item_02_nocolor";
		color_02_05.spriteName = "1603_item_02_nocolor";
		color_02_06.spriteName = "1603_item_02_nocolor";
		color_03_01.spriteName = "1603_item_03_nocolor";
		color_03_02.spriteName = "1603_item_03_nocolor";
		color_03_03.spriteName = "1603_item_03_nocolor";
		color_03_04.spriteName = "1603_item_03_nocolor";
		color_03_05.spriteName = "1603_item_03_nocolor";
		color_03_06.spriteName = "1603_item_03_nocolor";
		color_01 = 0;
		color_02 = 0;
		color_03 = 0;
		// Submit is enabled again only here.
		submitButton.isEnabled = true;

		// Re-enables every sprite button component that the OnButtonColor handlers switched off.
		button_01_01.enabled = true;
		button_01_02.enabled = true;
		button_01_03.enabled = true;
		button_01_04.enabled = true;
		button_01_05.enabled = true;
		button_01_06.enabled = true;
		
		button_02_01.enabled = true;
		button_02_02.enabled = true;
		button_02_03.enabled = true;
		button_02_04.enabled = true;
		button_02_05.enabled = true;
		button_02_06.enabled = true;
		
		button_03_01.enabled = true;
		button_03_02.enabled = true;
		button_03_03.enabled = true;
		button_03_04.enabled = true;
		button_03_05.enabled = true;
		button_03_06.enabled = true;
	}
	
	public void OnButtonSound1() {
		audio.clip = audioclip_01;
		audio.Play();
	}
	
	public void OnButtonSound2() {
		audio.clip = audioclip_02;
		audio.Play();
	}
	
	public void OnButtonSound3() {
		audio.clip = audioclip_03;
		audio.Play();
	}
	
	/// <summary>
	/// Each handler receives the clicked button's GameObject. It raises its row's count, switches
	/// off that UIButton component and shows the coloured sprite. go must carry both a UIButton and
	/// a UISprite, or GetComponent returns null and the call fails.
	/// </summary>
	public void OnButtonColor_01 (GameObject go) {
		color_01 ++;
		go.GetComponent<UIButton>().enabled = false;
		go.GetComponent<UISprite>().spriteName = "1603_item_01_color";
	}
	
	public void OnButtonColor_02 (GameObject go) {
		color_02 ++;
		go.GetComponent<UIButton>().enabled = false;
		go.GetComponent<UISprite>().spriteName = "1603_item_02_color";
	}
	
	public void OnButtonColor_03 (GameObject go) {
		color_03 ++;
		go.GetComponent<UIButton>().enabled = false;
		go.GetComponent<UISprite>().spriteName = "1603_item_03_color";
	}
	
}
