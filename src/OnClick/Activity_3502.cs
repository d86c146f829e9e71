/*
 * Runs a two-item drag-to-zone exercise where each item's copy sits either in a grid of unplaced
 * items or as the first child of its zone. PlayerPrefs flags isItem1 and isItem2 mark placed items
 * with 1, and reset reads them to move copies back to the grid. isReveal is set by reveal and by
 * the submit timer, and it makes the next reset rebuild everything instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Activity_3502 : MonoBehaviour {
	public AudioClip audioclip_01;//box1-เมนูจานเดียว
	public AudioClip audioclip_02;//box2-น้ำ
	public AudioClip audioclip_03;//box3-ผัก
	public AudioClip audioclip_04;//box4-ผลไม้
	public AudioClip rightAudio;//ตอบถูก

	private AudioSource audio;

	public GameObject activityGrid;//ไอเท็มที่ยังไม่ได้ลาก
	public GameObject itemprefab1;//item1
	public GameObject itemprefab2;//item2
	public GameObject zone1;//โซน ของ box1
	public GameObject zone2;//โซน ของ box2

	public GameObject correctImage;//รูปวงกลม

	/// <summary>
	/// While true, reveal does nothing and the next reset rebuilds both zones and the grid in full.
	/// </summary>
	private bool isReveal;//ตัวแสดง

	public UIButton revealButton, resetButton, submitButton; //ปุ่ม

	// Use this for initialization //เริ่ม
	void Start () {
		audio = GetComponent<AudioSource>();
		correctImage.SetActive (false);
		submitButton.isEnabled = false;

		PlayerPrefs.SetInt ("isItem1", 0);//ยังไม่ลากใส่
		PlayerPrefs.SetInt ("isItem2", 0);
	}

	public void OnButtonSound1(){  
		audio.clip = audioclip_01;  
		audio.Play();   
	}
	public void OnButtonSound2(){  
		audio.clip = audioclip_02;  
		audio.Play();   
	}
	public void OnButtonSound3(){  
		audio.clip = audioclip_03;  
		audio.Play();   
	}
	public void OnButtonSound4(){  
		audio.clip = audioclip_04;  
		audio.Play();   
	}

	public void OnButtonReset(){//ปุ่มเริ่มใหม่  
		if(isReveal == true){
			isReveal = false;

			revealButton.enabled = true;

			// Each zone must hold a child here, since GetChild(0) is taken without a check. After
			// reveal, each zone holds one copy.
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);  
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);  
			NGUITools.AddChild(activityGrid, itemprefab1);
			NGUITools.AddChild(activityGrid, itemprefab2);
			activityGrid.GetComponent<UIGrid>().Reposition();

			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
		}else{
			int isitem1 = PlayerPrefs.GetInt ("isItem1");
			int isitem2 = PlayerPrefs.GetInt ("isItem2");
			int isitem3 = PlayerPrefs.GetInt ("isItem3");

			// Only flagged items move: a fresh copy joins the grid and the zone's first child is
			// destroyed. For example, isItem1 = 1 and isItem2 = 0 empties zone1 only.
			if (isitem1 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);  
			}
			if (isitem2 == 1) {
				NGUITools.AddChild(activityGrid, itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);  
			}
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
		}
		submitButton.isEnabled = false;
	}

	public void OnButtonReveal(){//ปุ่มเฉลย
		if(isReveal == false){
			// isReveal is still false here, so reset takes its partial branch and first returns
			// any placed items. Then each zone gets one copy and the grid is emptied.
			OnButtonReset();
			isReveal = true;
			revealButton.enabled = false;

			PlayerPrefs.SetInt("isItem1", 1);
			PlayerPrefs.SetInt("isItem2", 1);
			PlayerPrefs.SetInt("isItem3", 1);

			NGUITools.AddChild(zone1, itemprefab1);
			NGUITools.AddChild(zone2, itemprefab2);

			// The loop ends because NGUITools.Destroy detaches each child at once, so childCount
			// drops on every pass.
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


		StartCoroutine (DisappearCircle());
	}

	IEnumerator DisappearCircle() {
		// After 4.2 seconds the circle hides and reset and reveal are enabled again. Setting
		// isReveal makes the next reset a full rebuild.
		yield return new WaitForSeconds(4.2f);
		
		correctImage.SetActive (false);
		resetButton.enabled = true;
		revealButton.enabled = true;
		isReveal = true;
	}



}
