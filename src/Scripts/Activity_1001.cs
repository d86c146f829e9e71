/*
 * Plays one of four clips chosen by the clicked object's tag parsed as an integer. A non-numeric
 * tag makes int.Parse throw, and a number outside 1–4 replays the last clip set.
 */
using UnityEngine;

public class Activity_1001 : MonoBehaviour {
	public AudioClip audioclip_01, audioclip_02,audioclip_03,audioclip_04;
	AudioSource audio;
	void Start () {
		audio = GetComponent<AudioSource> ();
	}
	
	//Activity_1001_keyBoard
	public void AudioPlay(GameObject go){
		
		int tag = int.Parse (go.tag);
		switch (tag) {
		case 1:
			audio.clip = audioclip_01;
			break;
		case 2:
			audio.clip = audioclip_02;
			break;
		case 3:
			audio.clip = audioclip_03;
			break;
		case 4:
			audio.clip = audioclip_04;
			break;
		}
		audio.Play ();
	}
}
