/*
 * Runs a drag-into-zones activity with ten items, where each itemprefabN belongs in zoneN and
 * unplaced copies sit as children of activityGrid, a UIGrid. PlayerPrefs ints "isItem1" to
 * "isItem10" record placement: 1 means zone N holds a copy that must be removed to send the item
 * back to the grid. The other activities here use the same keys, which is why Start zeroes them.
 * OnButtonReveal first calls OnButtonReset, then puts every item in its zone and empties the grid.
 * isReveal lets reset undo a reveal in one step, and OnButtonSubmit plays rightAudio, shows
 * correctImage and switches off the three buttons' components.
 */
using UnityEngine;

public class Activity_0803 : MonoBehaviour {
	public AudioClip rightAudio;
	/// <summary>
	/// Filled in Start from the AudioSource on this GameObject, so that component must be present
	/// before submit is pressed.
	/// </summary>
	AudioSource audio;
	public GameObject activityGrid;
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject itemprefab4;
	public GameObject itemprefab5;
	public GameObject itemprefab6;
	public GameObject itemprefab7;
	public GameObject itemprefab8;
	public GameObject itemprefab9;
	public GameObject itemprefab10;
	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject zone4;
	public GameObject zone5;
	public GameObject zone6;
	public GameObject zone7;
	public GameObject zone8;
	public GameObject zone9;
	public GameObject zone10;
	public GameObject correctImage;
	/// <summary>
	/// True from a reveal until the next reset; it picks the branch OnButtonReset takes and stops a
	/// second reveal from running.
	/// </summary>
	bool isReveal;
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;
	
	void Start () {
		audio = GetComponent<AudioSource>();
		correctImage.SetActive(false);
		// Submit starts disabled; OnButtonReset and OnButtonReveal disable it again.
		submitButton.isEnabled = false;
		
		// Zeroes every flag so no item counts as placed, whatever an earlier activity left under
		// the same keys.
		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
		PlayerPrefs.SetInt("isItem4",0);
		PlayerPrefs.SetInt("isItem5",0);
		PlayerPrefs.SetInt("isItem6",0);
		PlayerPrefs.SetInt("isItem7",0);
		PlayerPrefs.SetInt("isItem8",0);
		PlayerPrefs.SetInt("isItem9",0);
		PlayerPrefs.SetInt("isItem10",0);
	}
	
	public void OnButtonReset()
	{
		// After a reveal all ten zones hold a copy, so each zone's first child is destroyed and
		// all ten items are rebuilt in the grid without reading the flags.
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
			NGUITools.Destroy(zone7.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone8.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone9.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone10.transform.GetChild(0).gameObject);
			
			NGUITools.AddChild(activityGrid,itemprefab1);
			NGUITools.AddChild(activityGrid,itemprefab2);
			NGUITools.AddChild(activityGrid,itemprefab3);
			NGUITools.AddChild(activityGrid,itemprefab4);
			NGUITools.AddChild(activityGrid,itemprefab5);
			NGUITools.AddChild(activityGrid,itemprefab6);
			NGUITools.AddChild(activityGrid,itemprefab7);
			NGUITools.AddChild(activityGrid,itemprefab8);
			NGUITools.AddChild(activityGrid,itemprefab9);
			NGUITools.AddChild(activityGrid,itemprefab10);
			// Reposition reruns the grid layout so the re-added items are arranged alongside any
			// items already there.
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
			PlayerPrefs.SetInt("isItem5",0);
			PlayerPrefs.SetInt("isItem6",0);
			PlayerPrefs.SetInt("isItem7",0);
			PlayerPrefs.SetInt("isItem8",0);
			PlayerPrefs.SetInt("isItem9",0);
			PlayerPrefs.SetInt("isItem10",0);
		}
		else{
			// Otherwise only items whose flag is 1 have a copy in their zone. For example, with
			// isItem3 = 1 and the rest 0, only zone3's first child is destroyed and one
			// itemprefab3 copy goes back to the grid.
			int item1 = PlayerPrefs.GetInt("isItem1");
			int item2 = PlayerPrefs.GetInt("isItem2");
			int item3 = PlayerPrefs.GetInt("isItem3");
			int item4 = PlayerPrefs.GetInt("isItem4");
			int item5 = PlayerPrefs.GetInt("isItem5");
			int item6 = PlayerPrefs.GetInt("isItem6");
			int item7 = PlayerPrefs.GetInt("isItem7");
			int item8 = PlayerPrefs.GetInt("isItem8");
			int item9 = PlayerPrefs.GetInt("isItem9");
			int item10 = PlayerPrefs.GetInt("isItem10");
			
			if(item1 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab1);
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			
			if(item2 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab2);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
			if(item3 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab3);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}
			if(item4 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab4);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			}
			if(item5 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab5);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			}
			if(item6 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab6);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			}
			if(item7 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab7);
			NGUITools.Destroy(zone7.transform.GetChild(0).gameObject);
			}
			if(item8 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab8);
			NGUITools.Destroy(zone8.transform.GetChild(0).gameObject);
			}
			if(item9 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab9);
			NGUITools.Destroy(zone9.transform.GetChild(0).gameObject);
			}
			if(item10 == 1)
			{
			NGUITools.AddChild(activityGrid,itemprefab10);
			NGUITools.Destroy(zone10.transform.GetChild(0).gameObject);
			}
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			// Every flag ends at 0 in both branches, which matches a board where every item sits
			// in the grid.
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
			PlayerPrefs.SetInt("isItem5",0);
			PlayerPrefs.SetInt("isItem6",0);
			PlayerPrefs.SetInt("isItem7",0);
			PlayerPrefs.SetInt("isItem8",0);
			PlayerPrefs.SetInt("isItem9",0);
			PlayerPrefs.SetInt("isItem10",0);
		}
		submitButton.isEnabled = false;
	}
	
	public void OnButtonReveal()
	{
		if(!isReveal)
		{
			// Runs the non-reveal branch of reset first, so any item already dropped in a zone
			// goes back to the grid and its zone is emptied before the answer copies are added. A
			// later reset can then remove each copy as child 0.
			OnButtonReset();
			isReveal = true;
			revealButton.enabled = false;
			
			// Flags of 1 make a later reset treat every zone as filled.
			PlayerPrefs.SetInt("isItem1",1);
			PlayerPrefs.SetInt("isItem2",1);
			PlayerPrefs.SetInt("isItem3",1);
			PlayerPrefs.SetInt("isItem4",1);
			PlayerPrefs.SetInt("isItem5",1);
			PlayerPrefs.SetInt("isItem6",1);
			PlayerPrefs.SetInt("isItem7",1);
			PlayerPrefs.SetInt("isItem8",1);
			PlayerPrefs.SetInt("isItem9",1);
			PlayerPrefs.SetInt("isItem10",1);
			
			NGUITools.AddChild(zone1,itemprefab1);
			NGUITools.AddChild(zone2,itemprefab2);
			NGUITools.AddChild(zone3,itemprefab3);
			NGUITools.AddChild(zone4,itemprefab4);
			NGUITools.AddChild(zone5,itemprefab5);
			NGUITools.AddChild(zone6,itemprefab6);
			NGUITools.AddChild(zone7,itemprefab7);
			NGUITools.AddChild(zone8,itemprefab8);
			NGUITools.AddChild(zone9,itemprefab9);
			NGUITools.AddChild(zone10,itemprefab10);
			
			// Clears every grid child, including the copies reset just added. The loop ends only
			// because each NGUITools.Destroy call lowers childCount at once; a deferred destroy
			// that left the child attached would never let it reach 0.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);	
			}
			
			submitButton.isEnabled = false;
		}
	}
	/// <summary>
	/// Shows the success state and turns off the submit, reset and reveal button components;
	/// nothing in this class turns them back on.
	/// </summary>
	public void OnButtonSubmit() {
		audio.clip = rightAudio;
		audio.Play();
		correctImage.SetActive(true);
		submitButton.enabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
	}
}
