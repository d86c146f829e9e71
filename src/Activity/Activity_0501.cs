/*
 * Plays one of four clips, chosen by the clicked object's tag.
 */
using UnityEngine;

public class Activity_0501 : MonoBehaviour {
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	private AudioSource audio;

	// Use this for initialization
	void Start () 
	{
		audio = GetComponent<AudioSource>();
	}

	public void AudioPlay(GameObject go)
	{
		// The tag must parse as an integer or int.Parse throws; a value outside 1–4 replays the
		// clip already set.
		int i = int.Parse(go.tag);

		switch(i)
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
		case 4:
			audio.clip = audioclip_04;
			break;
		}
		audio.Play();
	}

}
