/*
 * Runs a four-item placement activity with four sound buttons, in which the grid holds one set of
 * prefabs (the _s fields) and the zones hold another (the plain itemprefab fields). PlayerPrefs
 * flags isItem1 to isItem4 record which zones are filled. Reset reads those flags, or clears every
 * zone when isReveal is set, and puts the matching _s prefabs back into the grid. Reveal calls
 * Reset, places the plain prefab in each zone and empties the grid. Submit plays the success clip
 * and shows the correct image, then a 4.2-second coroutine hides the image and leaves the activity
 * marked as revealed.
 */
using UnityEngine;
using System.Collections;

public class Activity_1503_script : MonoBehaviour {

	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	
	public AudioClip rightAudio;
	private AudioSource audio;

	public GameObject activityGrid;
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject itemprefab4;
	/// <summary>
	/// These are the prefabs Reset adds to the grid.
	/// </summary>
	public GameObject itemprefab1_s;
	public GameObject itemprefab2_s;
	public GameObject itemprefab3_s;
	public GameObject itemprefab4_s;
	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject zone4;
	public GameObject correctImage;
	
	private bool isReveal;
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;

	
	void Start () {
		audio = GetComponent<AudioSource>();
		correctImage.SetActive(false);
		submitButton.isEnabled = false;
		// Zeroed because PlayerPrefs values survive between runs and Reset would otherwise act on
		// old flags.
		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
		PlayerPrefs.SetInt("isItem4",0);
	}

	/// <summary>
	/// All four sound buttons share one AudioSource, so a new clip replaces the one playing.
	/// </summary>
	public void OnButtonSound1() {
		audio.clip = audioclip_01;
		audio.Play();
	}
	
	public void OnButtonSound2() {
		audio.clip = audioclip_02;
		audio.Play();
	}
	
	public void OnButtonSound3() {
		audio.clip = audioclip_03;
		audio.Play();
	}
	
	public void OnButtonSound4() {
		audio.clip = audioclip_04;
		audio.Play();
	}

	public void OnButtonReset(){
		// After a reveal every zone has a child, so all four are cleared and all four _s prefabs
		// go back to the grid; GetChild(0) throws if a zone is empty.
		if(isReveal) {
			isReveal = false;
			revealButton.enabled = true;
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			NGUITools.AddChild(activityGrid,itemprefab1_s);
			NGUITools.AddChild(activityGrid,itemprefab2_s);
			NGUITools.AddChild(activityGrid,itemprefab3_s);
			NGUITools.AddChild(activityGrid,itemprefab4_s);
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
		}else {
			// item saving
			int item1 = PlayerPrefs.GetInt("isItem1");
			int item2 = PlayerPrefs.GetInt("isItem2");
			int item3 = PlayerPrefs.GetInt("isItem3");
			int item4 = PlayerPrefs.GetInt("isItem4");

			// Worked case: with only item4 at 1, itemprefab4_s is added to the grid and zone4's
			// first child is destroyed, and zones 1 to 3 stay as they are.
			if(item1 == 1) {
				NGUITools.AddChild(activityGrid,itemprefab1_s);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			if(item2 == 1) {
				NGUITools.AddChild(activityGrid,itemprefab2_s);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}if(item3 == 1) {
				NGUITools.AddChild(activityGrid,itemprefab3_s);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}if(item4 == 1) {
				NGUITools.AddChild(activityGrid,itemprefab4_s);
				NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			}
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
			PlayerPrefs.SetInt("isItem4",0);
		}
		submitButton.isEnabled = false;
	}

	public void OnButtonReveal(){
		if(isReveal == false) {
			// Reset runs first on its flag-driven branch, which empties flagged zones and disables
			// submit, before the zones are filled with the plain prefabs.
			OnButtonReset();
			isReveal = true;
			revealButton.enabled = false;
			PlayerPrefs.SetInt("isItem1",1);
			PlayerPrefs.SetInt("isItem2",1);
			PlayerPrefs.SetInt("isItem3",1);
			PlayerPrefs.SetInt("isItem4",1);
			NGUITools.AddChild(zone1,itemprefab1);
			NGUITools.AddChild(zone2,itemprefab2);
			NGUITools.AddChild(zone3,itemprefab3);
			NGUITools.AddChild(zone4,itemprefab4);
			// This empties the grid only if each Destroy call removes the child at once; otherwise
			// childCount never reaches zero.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount>0){
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
	}
	public void OnButtonSubmit(){
		audio.clip = rightAudio;
		audio.Play();
		correctImage.SetActive(true);
		submitButton.isEnabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
		// The coroutine lifts the lockout on reset and reveal later, but submit stays disabled.
		StartCoroutine(DisappearCircle());
			
	}
	/// <summary>
	/// After 4.2 seconds the image is hidden and isReveal is set, so the next Reset takes the
	/// clear-all branch and Reveal is ignored until then.
	/// </summary>
	IEnumerator DisappearCircle() {
		yield return new WaitForSeconds(4.2f);
		correctImage.SetActive(false);
		resetButton.enabled = true;
		revealButton.enabled = true;
		isReveal = true;
	}
}
