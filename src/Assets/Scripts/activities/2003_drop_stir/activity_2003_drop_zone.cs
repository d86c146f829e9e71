/*
 * On a matching drop, removes the dragged object, plays rightAudio and calls the parent
 * Activity_2003_script's OnCookiesNCorrect for itemNumber 1 to 4. No PlayerPrefs flags are used
 * here.
 */
using UnityEngine;

public class activity_2003_drop_zone : MonoBehaviour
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
			
			// The script is looked up again on each drop; a number outside 1 to 4 calls nothing.
			switch (itemNumber)
			{
			case 1	:
				GetComponentInParent<Activity_2003_script>().OnCookies1Correct();
				break;
			case 2	:
  				GetComponentInParent<Activity_2003_script>().OnCookies2Correct();
				break;
			case 3	:
  				GetComponentInParent<Activity_2003_script>().OnCookies3Correct();
				break;
			case 4	:
  				GetComponentInParent<Activity_2003_script>().OnCookies4Correct();
				break;
			}	
			

		}
	}

}
