/*
 * Runs a six-item drag-to-zone exercise where each item's copy is either in a grid of unplaced
 * items or the first child of its zone. PlayerPrefs flags isItem1 to isItem6 hold 1 for an item
 * whose copy is in its zone, and reset reads them to decide which copies go back to the grid.
 * isReveal is set by reveal and by the end of the submit timer. It makes the next reset rebuild
 * every zone and the grid rather than only the flagged items. Narration clips are chosen by a
 * clicked object's numeric tag, and submit plays a correct-answer clip and shows a circle for a
 * few seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Activity_3802 : MonoBehaviour {
	public AudioClip audioclip_01;//box1-ปลา
	public AudioClip audioclip_02;//box2-เนื้อ
	public AudioClip audioclip_03;//box3-ไข่
    public AudioClip audioclip_04; //box4-ผัด
    public AudioClip audioclip_05; //box5-น้ำมันดี
    public AudioClip audioclip_06; //box6-เจ
	public AudioClip rightAudio;//ตอบถูก

	private AudioSource audio;

	public GameObject activityGrid;//ไอเท็มที่ยังไม่ได้ลาก
	public GameObject itemprefab1;//item1
	public GameObject itemprefab2;//item2
	public GameObject itemprefab3;//item3
	public GameObject itemprefab4;//item4
	public GameObject itemprefab5;//item5
	public GameObject itemprefab6;//item6
	public GameObject zone1;//โซน ของ box1
	public GameObject zone2;//โซน ของ box2
	public GameObject zone3;//โซน ของ box3
	public GameObject zone4;//โซน ของ box4
	public GameObject zone5;//โซน ของ box5
	public GameObject zone6;//โซน ของ box6

	public GameObject correctImage;//รูปวงกลม

	/// <summary>
	/// While true, reveal does nothing and the next reset destroys a child in all six zones before
	/// refilling the grid.
	/// </summary>
	private bool isReveal;//ตัวแสดง

	public UIButton revealButton, resetButton, submitButton; //ปุ่ม

	// Use this for initialization //เริ่ม
	void Start () {
		audio = GetComponent<AudioSource>();
		correctImage.SetActive (false);
		submitButton.isEnabled = false;

		// All six flags start at 0, so a reset before any item is placed only repositions the
		// grid.
		PlayerPrefs.SetInt ("isItem1", 0);//ยังไม่ลากใส่
		PlayerPrefs.SetInt ("isItem2", 0);
		PlayerPrefs.SetInt ("isItem3", 0);
		PlayerPrefs.SetInt ("isItem4", 0);
		PlayerPrefs.SetInt ("isItem5", 0);
		PlayerPrefs.SetInt ("isItem6", 0);
	}

	public void OnButtonSound(GameObject go){
		// The tag is read as the clip number, so a tag of "4" plays audioclip_04. A tag that is
		// not a number throws before playing, and a number outside 1 to 6 leaves the clip
		// unchanged before Play.
		int index = int.Parse(go.tag);
		switch(index){
		case 1: audio.clip = audioclip_01; break;
		case 2: audio.clip = audioclip_02; break;
		case 3: audio.clip = audioclip_03; break;
		case 4: audio.clip = audioclip_04; break;
		case 5: audio.clip = audioclip_05; break;
		case 6: audio.clip = audioclip_06; break;
		}
		audio.Play();
	}
		  

	public void OnButtonReset(){//ปุ่มเริ่มใหม่  
		if(isReveal == true){
			isReveal = false;

			revealButton.enabled = true;

			// Every zone must hold at least one child here, since GetChild(0) is taken without a
			// check. A prior reveal leaves one copy in each of the six.
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);  
			NGUITools.AddChild(activityGrid, itemprefab1);
			NGUITools.AddChild(activityGrid, itemprefab2);
			NGUITools.AddChild(activityGrid, itemprefab3);
			NGUITools.AddChild(activityGrid, itemprefab4);
			NGUITools.AddChild(activityGrid, itemprefab5);
			NGUITools.AddChild(activityGrid, itemprefab6);
			// The grid gets all six prefabs back and Reposition lays them out again.
			activityGrid.GetComponent<UIGrid>().Reposition();

			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		}else{
			int isitem1 = PlayerPrefs.GetInt ("isItem1");
			int isitem2 = PlayerPrefs.GetInt ("isItem2");
			int isitem3 = PlayerPrefs.GetInt ("isItem3");
			int isitem4 = PlayerPrefs.GetInt ("isItem4");
			int isitem5 = PlayerPrefs.GetInt ("isItem5");
			int isitem6 = PlayerPrefs.GetInt ("isItem6");

			// Only items flagged 1 go back. With flags 1, 0, 0, 1, 0, 1, zones 1, 4 and 6 lose
			// their first child and three copies join the grid.
			if (isitem1 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);  
			}
			if (isitem2 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);  
			}
			if (isitem3 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);  
			}
			if (isitem4 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab4);
				NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);  
			}
			if (isitem5 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab5);
				NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);  
			}
			if (isitem6 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab6);
				NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);  
			}
			activityGrid.GetComponent<UIGrid>().Reposition();

			// All flags return to 0 so a second reset moves nothing.
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		}
		submitButton.isEnabled = false;
	}

	public void OnButtonReveal(){//ปุ่มเฉลย
		if(isReveal == false){
			// isReveal is still false, so reset takes its partial branch and returns placed items
			// first. Only then are the flags set to 1 and one copy put in each zone.
			OnButtonReset();
			isReveal = true;
			revealButton.enabled = false;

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

			// The loop ends because NGUITools.Destroy detaches each child at once, so childCount
			// drops on every pass until the grid is empty.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0){
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
	}

	public void OnButtonSubmit(){//ปุ่มส่งคำตอบ 
		audio.clip = rightAudio;  
		audio.Play(); 

		correctImage.SetActive (true);
		submitButton.isEnabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;

		// The coroutine undoes the circle and button changes after a delay.
		StartCoroutine (DisappearCircle());
	}

	IEnumerator DisappearCircle() {
		// After 4.2 seconds the circle hides and reset and reveal come back. isReveal is set so
		// the next reset rebuilds all six zones and the grid.
		yield return new WaitForSeconds(4.2f);
		
		correctImage.SetActive (false);
		resetButton.enabled = true;
		revealButton.enabled = true;
		isReveal = true;
	}



}
