/*
 * Plays one of four clips on this object's AudioSource when a tagged object is clicked.
 */
using UnityEngine;

public class Activity_3501 : MonoBehaviour {

	public AudioClip audioclip_01, audioclip_02,audioclip_03,audioclip_04;
	private AudioSource audio;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}

	public void AudioPlay(GameObject go){
		// The tag is parsed as the clip number, so a tag of "3" selects audioclip_03. A tag that
		// is not a number throws before anything plays. Any other number leaves the clip unchanged
		// before Play.
		int index = int.Parse(go.tag);
		switch(index){
		case 1: audio.clip = audioclip_01; break;
		case 2: audio.clip = audioclip_02; break;
		case 3: audio.clip = audioclip_03; break;
		case 4: audio.clip = audioclip_04; break;
		}
		audio.Play();
	}
}
