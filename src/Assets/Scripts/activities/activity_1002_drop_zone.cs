/*
 * Handles drops for Activity_1002 like the other three-slot zones. The matching item is replaced
 * by the prefab and a sound plays, the slot's isItem flag is set, and when all three flags read 1,
 * submit is enabled.
 */
using UnityEngine;

public class activity_1002_drop_zone : MonoBehaviour {
	public GameObject droppedItemPrefab;
	private AudioSource audio;
	public AudioClip rightAudio;
	public int itemNumber;
	// Use this for initialization
	void Start () {
		audio = GetComponentInParent<AudioSource> ();
	}
	
	public void OnDrop(GameObject dropped) {
		activity_drag_item item = dropped.GetComponent<activity_drag_item>();
		// Only an exact itemNumber match is accepted.
		if (item.itemNumber == this.itemNumber) {	
			GameObject newText = NGUITools.AddChild (this.gameObject, droppedItemPrefab);
			Destroy (dropped);
			audio.clip = rightAudio;
			audio.Play ();
			switch (itemNumber) 
			{
			case 1: PlayerPrefs.SetInt("isItem1", 1); break;
			case 2: PlayerPrefs.SetInt("isItem2", 1); break;
			case 3: PlayerPrefs.SetInt("isItem3", 1); break;
			}
			// Flags persist in PlayerPrefs, so slots filled earlier still count.
			int n1 = PlayerPrefs.GetInt("isItem1");
			int n2 = PlayerPrefs.GetInt("isItem2");
			int n3 = PlayerPrefs.GetInt("isItem3");
			if(n1 == 1 && n2 == 1 && n3 == 1){
				GetComponentInParent<Activity_1002>().submitButton.isEnabled = true;
			}
		}
	}
}
