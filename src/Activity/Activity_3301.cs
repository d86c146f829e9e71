/*
 * Plays one of six clips on this object's AudioSource, chosen by the number in the calling
 * object's tag.
 */
using UnityEngine;

public class Activity_3301 : MonoBehaviour 
{
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	public AudioClip audioclip_05;
	public AudioClip audioclip_06;	
	
	
	private AudioSource audio;
	// Use this for initialization
	void Start () 
	{
		audio = GetComponent<AudioSource>();
		
	}
	
	public void AudioPlay(GameObject go)
	{
		// int.Parse throws a FormatException for a non-numeric tag; a numeric tag outside 1–6
		// leaves the previous clip assigned and replays it.
		int num = int.Parse(go.tag);
		
		switch(num)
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
		case 5:
			audio.clip = audioclip_05;
			break;
		case 6:
			audio.clip = audioclip_06;
			break;
		}
		
		audio.Play();

	}
}
