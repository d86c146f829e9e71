/*
 * On a drop whose item number equals itemNumber, destroys the dragged object and plays rightAudio
 * through the AudioSource found on this object or a parent; other drops are ignored.
 */
using UnityEngine;

public class activity_1903_drop_zone : MonoBehaviour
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
		if (item.itemNumber == itemNumber)
		{
			Destroy(dropped);
			audio.clip = rightAudio;
			audio.Play ();

			switch (itemNumber)
			{
			case 1	:

				break;
			case 2	:

				break;
			case 3	:

				break;
			}	
			

		}
	}
}
