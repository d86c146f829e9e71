/*
 * Accepts drops on one numbered zone. A dragged item with the same number is replaced by a copy of
 * droppedItemPrefab placed in this zone, and the matching PlayerPrefs flag is set to 1. Once all
 * six flags are 1, the parent activity's submit button is enabled.
 */
using UnityEngine;

public class Activity_DragAndDrop_6_drop_zone : MonoBehaviour {

	public GameObject droppedItemPrefab;

	private AudioSource audio;
	public AudioClip rightAudio;

	public int itemNumber = 0;

	void Start () {
		audio = GetComponentInParent<AudioSource>();
	}

	public void OnDrop(GameObject dropped)
	{
		activity_drag_item item = dropped.GetComponent<activity_drag_item>();
		// Mismatched items are left untouched. A zone numbered outside 1 to 6 still places copies
		// but sets no flag.
		if (item.itemNumber == this.itemNumber) {
			GameObject newItem = NGUITools.AddChild(this.gameObject, droppedItemPrefab);
			Destroy(dropped);
			audio.clip = rightAudio;
			audio.Play();

			switch(itemNumber)
			{
			case 1:
				PlayerPrefs.SetInt("isItem1", 1);
					break;

			case 2:
				PlayerPrefs.SetInt("isItem2", 1);
					break;

			case 3:
				PlayerPrefs.SetInt("isItem3", 1);
					break;
	
			case 4:
				PlayerPrefs.SetInt("isItem4", 1);
					break;

			case 5:
				PlayerPrefs.SetInt("isItem5", 1);
					break;

			case 6:
				PlayerPrefs.SetInt("isItem6", 1);
					break;
			}

			int item1 = PlayerPrefs.GetInt("isItem1");
			int item2 = PlayerPrefs.GetInt("isItem2");
			int item3 = PlayerPrefs.GetInt("isItem3");
			int item4 = PlayerPrefs.GetInt("isItem4");
			int item5 = PlayerPrefs.GetInt("isItem5");
			int item6 = PlayerPrefs.GetInt("isItem6");

			if(item1 == 1 && item2 == 1 && item3 == 1 && item4 == 1 && item5 == 1 && item6 == 1)
			{
				// This needs the activity component on an ancestor of this zone.
				GetComponentInParent<Activity_DragAndDrop_6>().submitButton.isEnabled = true;
			}
		}
	}
}
