/*
 * Plays six narration clips on button presses and controls an animation. Reset fires the anistart
 * trigger, and play/pause toggles the Animator between normal speed and frozen.
 */
using UnityEngine;

public class Activity_3601 : MonoBehaviour {

	public AudioClip audioclip_01, audioclip_02,audioclip_03;
	public AudioClip audioclip_04, audioclip_05,audioclip_06;
	private AudioSource audio;
	public Animator activity_animator;

	public UIButton button_play_pause;
	/// <summary>
	/// Starts true, so the first press pauses.
	/// </summary>
	private bool isPlay = true;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	public void OnButtonSound1(){  
		audio.clip = audioclip_01;  
		audio.Play();   
	}
	public void OnButtonSound2(){  
		audio.clip = audioclip_02;  
		audio.Play();   
	}
	public void OnButtonSound3(){  
		audio.clip = audioclip_03;  
		audio.Play();   
	}
	public void OnButtonSound4(){  
		audio.clip = audioclip_04;  
		audio.Play();   
	}
	public void OnButtonSound5(){  
		audio.clip = audioclip_05;  
		audio.Play();   
	}
	public void OnButtonSound6(){  
		audio.clip = audioclip_06;  
		audio.Play();   
	}
		
	public void OnButtonReset(){//ปุ่มเริ่มใหม่  
		// Leaves the Animator speed and isPlay untouched.
		activity_animator.SetTrigger ("anistart");
	}

	public void OnButtonPlayPause(){//ปุ่ม Play Pause
		Debug.Log ("isPaly : "+isPlay);
		// Speed 1 runs the animation at its normal rate and 0 freezes it. The button's sprite name
		// is swapped to show the next action.
		if (isPlay == false) {
			isPlay = true;
			activity_animator.speed = 1;
			button_play_pause.normalSprite = "button_ani_pause";
		} else {
			isPlay = false;
			activity_animator.speed = 0;
			button_play_pause.normalSprite = "button_ani_play";
		}
	}

}
