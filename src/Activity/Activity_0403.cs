/*
 * Runs a three-item placement activity: item prefabs sit in a UIGrid and each belongs in one of
 * zone1–zone3, while PlayerPrefs keys isItem1–isItem3 record per item whether it is in its zone
 * (1) or not (0). Reset puts fresh prefab copies back in the grid for placed items and empties
 * their zones. Reveal fills every zone and empties the grid. Submit plays rightAudio and shows the
 * correct image for 4.2 seconds. Reveal calls Reset first, so the flags must match what the zones
 * really hold.
 */
using UnityEngine;
using System.Collections;

public class Activity_0403 : MonoBehaviour {
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip rightAudio;

	private AudioSource audio;

	public GameObject activityGrid;
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;

	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;

	public GameObject correctImage;

	/// <summary>
	/// True while the zones hold the revealed answer; it picks which branch OnButtonReset takes.
	/// </summary>
	private bool isReveal = false;

	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;




	void Start () 
	{
		audio = GetComponent<AudioSource>();
		correctImage.SetActive(false);
		submitButton.isEnabled = false;

		PlayerPrefs.SetInt("isItem1", 0);
		PlayerPrefs.SetInt("isItem2", 0);
		PlayerPrefs.SetInt("isItem3", 0);
	}

	public void OnButtonSound1()
	{ 
		audio.clip = audioclip_01;
		audio.Play();
	}

	public void OnButtonSound2()
	{ 
		audio.clip = audioclip_02;
		audio.Play();
	}

	public void OnButtonSound3()
	{ 
		audio.clip = audioclip_03;
		audio.Play();
	}

	
	public void OnButtonReset()
	{
		// After a reveal every zone holds one child, so all three are destroyed without reading
		// the flags; GetChild(0) throws if a zone is empty.
		if(isReveal)
		{
			isReveal = false;
			revealButton.enabled = true;

			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);

			NGUITools.AddChild(activityGrid, itemprefab1);
			NGUITools.AddChild(activityGrid, itemprefab2);
			NGUITools.AddChild(activityGrid, itemprefab3);
			activityGrid.GetComponent<UIGrid>().Reposition();

			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
		}
		else
		{
		// Otherwise only zones flagged 1 are cleared, e.g. isItem1=1, isItem2=0, isItem3=1 puts
		// copies of items 1 and 3 back in the grid and leaves zone2 as it is.
		int isShow1 = PlayerPrefs.GetInt("isItem1");
		int isShow2 = PlayerPrefs.GetInt("isItem2");
		int isShow3 = PlayerPrefs.GetInt("isItem3");
		
		if( isShow1 == 1 )
		{
				NGUITools.AddChild(activityGrid, itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
		}
		if( isShow2 == 1 )
		{
				NGUITools.AddChild(activityGrid, itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
		}
		if( isShow3 == 1 )
		{
				NGUITools.AddChild(activityGrid, itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
		}

			activityGrid.GetComponent<UIGrid>().Reposition();
		
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
		}
	
		submitButton.isEnabled = false;
	}

	public void OnButtonReveal ()
	{// 보여주기 버튼

		if( !isReveal )
		{
			// Reset runs while isReveal is still false, so placed items leave their zones before
			// each zone gets a new copy; without it a zone would end up with two children.
			OnButtonReset();

			isReveal = true;
			revealButton.enabled = false;

			PlayerPrefs.SetInt("isItem1", 1);
			PlayerPrefs.SetInt("isItem2", 1);
			PlayerPrefs.SetInt("isItem3", 1);

			NGUITools.AddChild(zone1, itemprefab1);
			NGUITools.AddChild(zone2, itemprefab2);
			NGUITools.AddChild(zone3, itemprefab3);

			while( activityGrid.GetComponent<UIGrid>().transform.childCount > 0 )
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
	}

	public void OnButtonSubmit()
	{
		audio.clip = rightAudio;
		audio.Play();

		correctImage.SetActive(true);
		submitButton.isEnabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
		StartCoroutine(DisappearCircle());
	}	

	IEnumerator DisappearCircle()
	{
		yield return new WaitForSeconds(4.2f);
		correctImage.SetActive(false);

		resetButton.enabled = true;
		revealButton.enabled = true;

		// Setting isReveal after the feedback makes the next reset take the full branch, clearing
		// all three zones and refilling the grid.
		isReveal = true;
	}
}
