/*
 * Runs a drag-into-zones activity with six items and an on-screen drawing layer. PlayerPrefs keys
 * isItem1 to isItem6 act as flags: a 1 means zone N holds an item that Reset must return to
 * activityGrid as the matching itemprefabN1 copy. Reveal first resets, then fills every zone with
 * itemprefab1 to itemprefab6, empties the grid and sets all flags, while isReveal makes the next
 * Reset rebuild all six grid items. Submit plays the right-answer sound and shows correctImage.
 */
using UnityEngine;

using ContinuousLine;

public class Activity_2603 : MonoBehaviour {

	public AudioClip rightAudio;
	private AudioSource audio;

	public GameObject activityGrid;

	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject itemprefab4;
	public GameObject itemprefab5;
	public GameObject itemprefab6;

	public GameObject itemprefab11;
	public GameObject itemprefab21;
	public GameObject itemprefab31;
	public GameObject itemprefab41;
	public GameObject itemprefab51;
	public GameObject itemprefab61;

	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject zone4;
	public GameObject zone5;
	public GameObject zone6;

	public GameObject correctImage;
	/// <summary>
	/// True between Reveal and the next Reset; it chooses which Reset branch runs and stops Reveal
	/// from running twice.
	/// </summary>
	private bool isReveal = false;

	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;

	public OnScreenDrawing drawing;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();

		correctImage.SetActive(false);
		submitButton.isEnabled = false;
		
		// Flags are cleared at start so values left in PlayerPrefs from an earlier session don't
		// make Reset pull items from empty zones.
		PlayerPrefs.SetInt("isItem1", 0);
		PlayerPrefs.SetInt("isItem2", 0);
		PlayerPrefs.SetInt("isItem3", 0);
		PlayerPrefs.SetInt("isItem4", 0);
		PlayerPrefs.SetInt("isItem5", 0);
		PlayerPrefs.SetInt("isItem6", 0);

		// Drawing input stays off until OnStartDrawing.
		drawing.enabled = false;
	}

	public void OnStartDrawing()
	{
		// Both drawing handlers wipe existing strokes and differ only in whether input is left on.
		drawing.AllClear ();
		drawing.enabled = true;
	}

	public void OnClearDrawing()
	{
		drawing.AllClear ();
		drawing.enabled = false;
	}

	public void OnButtonReset()
	{
		if(isReveal)
		{
			isReveal = false;
			
			revealButton.enabled = true;		
			
			// Each zone must hold a child here, since GetChild(0) throws on an empty transform;
			// after Reveal every zone has one.
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			// The grid gets the itemprefabN1 copies, not the itemprefabN ones Reveal placed in the
			// zones.
			NGUITools.AddChild(activityGrid, itemprefab11);
			NGUITools.AddChild(activityGrid, itemprefab21);
			NGUITools.AddChild(activityGrid, itemprefab31);
			NGUITools.AddChild(activityGrid, itemprefab41);
			NGUITools.AddChild(activityGrid, itemprefab51);
			NGUITools.AddChild(activityGrid, itemprefab61);
			
			// Reposition lays the newly added children out in grid order.
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		}
		else
		{
			// GetInt returns 0 for a missing key, so an absent flag counts as an empty zone.
			int isItem1 = PlayerPrefs.GetInt ("isItem1");
			int isItem2 = PlayerPrefs.GetInt ("isItem2");
			int isItem3 = PlayerPrefs.GetInt ("isItem3");
			int isItem4 = PlayerPrefs.GetInt ("isItem4");
			int isItem5 = PlayerPrefs.GetInt ("isItem5");
			int isItem6 = PlayerPrefs.GetInt ("isItem6");
			
			
			// Only a flag of exactly 1 returns an item. For example, with isItem2 = 1 and the rest
			// 0, only zone2's first child is destroyed and one itemprefab21 joins the grid.
			if(isItem1 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab11);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			if(isItem2 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab21);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
			if(isItem3 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab31);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}
			if(isItem4 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab41);
				NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			}
			if(isItem5 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab51);
				NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			}
			if(isItem6 == 1)
			{
				NGUITools.AddChild(activityGrid, itemprefab61);
				NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			}
			
			
			
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			// Flags are cleared after the items are moved, so a second Reset in a row moves
			// nothing.
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		}

		submitButton.isEnabled = false;
	}

	public void OnButtonReveal()
	{
		if(!isReveal)
		{
			// The reset runs while isReveal is still false, so it takes the flag branch and
			// returns any placed items before the answers go in.
			OnButtonReset();
			
			isReveal = true;
			
			revealButton.enabled = false;
			
			
			// Setting every flag marks all six zones as filled, matching the copies added below.
			PlayerPrefs.SetInt("isItem1", 1);
			PlayerPrefs.SetInt("isItem2", 1);
			PlayerPrefs.SetInt("isItem3", 1);
			PlayerPrefs.SetInt("isItem4", 1);
			PlayerPrefs.SetInt("isItem5", 1);
			PlayerPrefs.SetInt("isItem6", 1);
			
			NGUITools.AddChild(zone1, itemprefab1);
			NGUITools.AddChild(zone2, itemprefab2);
			NGUITools.AddChild(zone3, itemprefab3);
			NGUITools.AddChild(zone4, itemprefab4);
			NGUITools.AddChild(zone5, itemprefab5);
			NGUITools.AddChild(zone6, itemprefab6);
			
			// Empties the grid by repeatedly removing child 0. The loop ends only because each
			// NGUITools.Destroy call detaches the child from the grid at once, which lowers
			// childCount.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
			
			submitButton.isEnabled = false;
		}
	}

	public void OnButtonSubmit()
	{
		audio.clip = rightAudio;
		audio.Play();
		
		correctImage.SetActive(true);
		
		// These turn off the UIButton components themselves through enabled, where other handlers
		// use isEnabled.
		submitButton.enabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
	}

}
