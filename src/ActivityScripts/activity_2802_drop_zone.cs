/*
 * Accepts a dragged item and, when the item's number equals this zone's itemNumber, puts an
 * instance of droppedItemPrefab under the zone, removes the dragged object, plays rightAudio and
 * sets the matching isItemN flag in PlayerPrefs. After every correct drop it rereads all six flags
 * and enables the submit button on the parent Activity_2802 once each reads 1.
 */
using UnityEngine;

public class activity_2802_drop_zone : MonoBehaviour
{
	public GameObject droppedItemPrefab;

	private AudioSource audio;
	public AudioClip rightAudio;
	public int itemNumber;


	void Start()
	{
		// Searches this object first, then its parents; audio stays null if none of them has an
		// AudioSource.
		audio = GetComponentInParent<AudioSource> ();
	}

	public void OnDrop(GameObject dropped)
	{
		activity_drag_item item = dropped.GetComponent<activity_drag_item>();
		// If the dropped object has no activity_drag_item, item is null and this read throws.
		if (item.itemNumber == itemNumber)
		{
			GameObject go = NGUITools.AddChild(gameObject, droppedItemPrefab); 
			Destroy(dropped);
			audio.clip = rightAudio;
			audio.Play ();

			switch (itemNumber)
			{
			case 1	:
				PlayerPrefs.SetInt ("isItem1", 1);
				break;
			case 2	:
				PlayerPrefs.SetInt ("isItem2", 1);
				break;
			case 3	:
				PlayerPrefs.SetInt ("isItem3", 1);
				break;
			case 4	:
				PlayerPrefs.SetInt ("isItem4", 1);
				break;
			case 5	:
				PlayerPrefs.SetInt ("isItem5", 1);
				break;
			case 6	:
				PlayerPrefs.SetInt ("isItem6", 1);
				break;
			}	
			
			// GetInt returns 0 for a key that was never set, and flags persist between sessions.
			int value1 = PlayerPrefs.GetInt("isItem1");
			int value2 = PlayerPrefs.GetInt("isItem2");
			int value3 = PlayerPrefs.GetInt("isItem3");
			int value4 = PlayerPrefs.GetInt("isItem4");
			int value5 = PlayerPrefs.GetInt("isItem5");
			int value6 = PlayerPrefs.GetInt("isItem6");
			
			if(value1 == 1 && value2 == 1 && value3 == 1 && value4 == 1 && value5 == 1 && value6 == 1)
			{
				GetComponentInParent<Activity_2802>().submitButton.isEnabled = true;
			}
		}
	}


}
