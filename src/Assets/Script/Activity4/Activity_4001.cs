/*
 * Plays one of three clips chosen by the numeric tag of the object passed in.
 */
using UnityEngine;

public class Activity_4001 : MonoBehaviour {

	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;

	AudioSource audio;

	// Use this for initialization
	void Start () {
	
		audio = GetComponent<AudioSource> ();

	}
	
	public void AudioPlay(GameObject go)
	{
		// A tag that is not an integer makes int.Parse throw. An integer outside 1–3 leaves the
		// clip unchanged, so the previous clip plays again.
		int _num = int.Parse (go.tag);

		switch(_num)
		{
		case 1:
			audio.clip = audioclip_01;
			break;
		case 2:
			audio.clip = audioclip_02;
			break;
		case 3:
			audio.clip = audioclip_03;
			break;

		}
		audio.Play ();
	}
}
