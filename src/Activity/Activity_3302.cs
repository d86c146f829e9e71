/*
 * Runs a drag-to-zone matching activity with six items: items start in activityGrid, and
 * PlayerPrefs keys "isItem1" to "isItem6" record which ones sit in their zones. Reset moves placed
 * items back into the grid, and Reveal puts every item in its zone and empties the grid. Submit
 * plays the right sound, shows correctImage and locks Reset and Reveal for 4.2 seconds. isReveal
 * decides which path Reset takes, and DisappearCircle also sets it.
 */
using UnityEngine;
using System.Collections;

public class Activity_3302 : MonoBehaviour 
{
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	public AudioClip audioclip_05;
	public AudioClip audioclip_06;
	public AudioClip rightAudio;
	
	private AudioSource audio;
	
	public GameObject activityGrid;
	
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject itemprefab4;
	public GameObject itemprefab5;
	public GameObject itemprefab6;
	
	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject zone4;
	public GameObject zone5;
	public GameObject zone6;
	
	public GameObject correctImage;
	
	/// <summary>
	/// When true, Reset assumes every zone holds exactly one child and rebuilds the whole grid;
	/// when false, it relies on the PlayerPrefs flags instead.
	/// </summary>
	private bool isReveal;
	
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;	
	
	// Use this for initialization
	void Start () 
	{
		audio = GetComponent<AudioSource>();
		
		correctImage.SetActive(false);
	
		submitButton.isEnabled = false;
		
		// Starts with every flag at 0, so a Reset before any placement destroys nothing.
		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
		PlayerPrefs.SetInt("isItem4",0);
		PlayerPrefs.SetInt("isItem5",0);
		PlayerPrefs.SetInt("isItem6",0);	
	}

	/// <summary>
	/// Uses the same tag-to-clip mapping as Activity_3301: tags 1–6 pick a clip, and any other
	/// number replays whatever clip was last set.
	/// </summary>
	public void OnButtonSound(GameObject go)
	{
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
	
	public void OnButtonReset()
	{
		// Revealed path: destroys the first child of each of the six zones, re-creates all six
		// items in the grid, lays them out again and clears the flags.
		if(isReveal)
		{
			isReveal = false;
			
			revealButton.enabled = true;
			
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			
			NGUITools.AddChild(activityGrid,itemprefab1);			
			NGUITools.AddChild(activityGrid,itemprefab2);
			NGUITools.AddChild(activityGrid,itemprefab3);
			NGUITools.AddChild(activityGrid,itemprefab4);
			NGUITools.AddChild(activityGrid,itemprefab5);
			NGUITools.AddChild(activityGrid,itemprefab6);
			
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
			PlayerPrefs.SetInt("isItem5",0);
			PlayerPrefs.SetInt("isItem6",0);			
		}
		else
		{	
			// A flag of 1 makes Reset move that item back to the grid. For example, with only
			// isItem2 and isItem5 at 1, two new prefabs are added and zone2's and zone5's first
			// children are destroyed.
			int num1 = PlayerPrefs.GetInt("isItem1");
			int num2 = PlayerPrefs.GetInt("isItem2");
			int num3 = PlayerPrefs.GetInt("isItem3");
			int num4 = PlayerPrefs.GetInt("isItem4");
			int num5 = PlayerPrefs.GetInt("isItem5");
			int num6 = PlayerPrefs.GetInt("isItem6");
			
			if(num1 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			if(num2 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
			if(num3 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}
			if(num4 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab4);
				NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			}
			if(num5 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab5);
				NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			}
			if(num6 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab6);
				NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			}
			
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
			PlayerPrefs.SetInt("isItem5",0);
			PlayerPrefs.SetInt("isItem6",0);		
		}
		
		submitButton.isEnabled = false;
	}
	
	public void OnButtonReveal()
	{
		if(!isReveal)
		{
			// Reset runs first, so any items already in zones go back to the grid and the flags
			// drop to 0. Each zone is then empty before it receives its revealed copy.
			OnButtonReset();
			
			isReveal = true;
			
			revealButton.enabled = false;
			
			PlayerPrefs.SetInt("isItem1",1);
			PlayerPrefs.SetInt("isItem2",1);
			PlayerPrefs.SetInt("isItem3",1);
			PlayerPrefs.SetInt("isItem4",1);
			PlayerPrefs.SetInt("isItem5",1);
			PlayerPrefs.SetInt("isItem6",1);
			
			NGUITools.AddChild(zone1,itemprefab1);
			
			NGUITools.AddChild(zone2,itemprefab2);
			
			NGUITools.AddChild(zone3,itemprefab3);
			
			NGUITools.AddChild(zone4,itemprefab4);
			
			NGUITools.AddChild(zone5,itemprefab5);
			
			NGUITools.AddChild(zone6,itemprefab6);

			// The loop ends only because each NGUITools.Destroy call detaches the child from the
			// grid at once, so childCount drops on every pass.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount>0)
			{	
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);	
			}
		}
	}
		
	public void OnButtonSubmit()
	{
		// Plays the right sound and shows the check image without looking at the flags, then locks
		// Reset and Reveal until DisappearCircle runs.
		audio.clip = rightAudio;
		audio.Play();
		
		correctImage.SetActive(true);
		
		submitButton.isEnabled = false;
		
		
		resetButton.enabled = false;
		revealButton.enabled = false;
		
		StartCoroutine(DisappearCircle());
	}
	
	/// <summary>
	/// After 4.2 seconds, hides the image and re-enables both buttons. Setting isReveal makes the
	/// next Reset take the full-rebuild path, which expects one child in every zone.
	/// </summary>
	IEnumerator DisappearCircle()
	{
		yield return new WaitForSeconds(4.2f);
		
		correctImage.SetActive(false);
		
		resetButton.enabled = true;
		revealButton.enabled = true;
		
		isReveal = true;
	}	
}
