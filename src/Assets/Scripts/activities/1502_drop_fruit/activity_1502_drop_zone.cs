/*
 * Three-item drop zone for Activity_1502. A matching drop spawns droppedItemPrefab under this
 * zone, destroys the dragged object, plays rightAudio and sets isItemN. When isItem1 to isItem3
 * all read 1, the parent's submit button is enabled.
 */
using UnityEngine;

public class activity_1502_drop_zone : MonoBehaviour
{
	public GameObject droppedItemPrefab;

	private AudioSource audio;
	public AudioClip rightAudio;
	public int itemNumber;


	void Start()
	{
		audio = GetComponentInParent<AudioSource> ();
	}

	public void OnDrop(GameObject dropped)
	{
		activity_drag_item item = dropped.GetComponent<activity_drag_item>();
		// Mismatched drops change nothing.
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
			}	
			
			int value1 = PlayerPrefs.GetInt("isItem1");
			int value2 = PlayerPrefs.GetInt("isItem2");
			int value3 = PlayerPrefs.GetInt("isItem3");

			// Flags live in PlayerPrefs, so values set in an earlier session also count here.
			if(value1 == 1 && value2 == 1 && value3 == 1)
			{
				GetComponentInParent<Activity_1502>().submitButton.isEnabled = true;
			}
		}
	}


}
