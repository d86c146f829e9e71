/*
 * Moves three items between activityGrid and three zones, using PlayerPrefs keys isItem1–3 to
 * track which items sit in their zones. Reset treats a key of 1 as meaning that zone's first child
 * is the item, moves such items back to the grid and zeroes the keys. Reveal resets first, then
 * fills every zone and empties the grid. Submit plays the success sound and shows correctImage for
 * 4.2 s, with reset and reveal locked meanwhile.
 */
using UnityEngine;
using System.Collections;

public class Activity_1002 : MonoBehaviour {

	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	//正確波奇音效
	public AudioClip rightAudio;

	AudioSource audio;

	//上方格子
	public GameObject activityGrid;
	//上方要被實體化的圖示
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	
	//要被實體化到的zone
	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	
	public GameObject correctImage;

	//看解答的時候點選會導致想要清掉的東西被清掉
	//有看解答的時候為TRUE，點一次reset後歸FALSE
	bool isReveal;

	//按鈕們
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;

	void Start () {
		audio = GetComponent<AudioSource> ();

		correctImage.SetActive(false);

		//一開始送出按鈕失效
		submitButton.isEnabled = false;

		//遊戲開場後的playerprefs狀態 
		//用playerprefs去判斷答案分別出現在哪一個項目上
		PlayerPrefs.SetInt("isItem1",0);
		// PlayerPrefs persist between runs, so all three keys start at 0 to stop leftover values
		// sending Reset after items that are not in the zones.
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
	}
	
	public void OnButtonSound1 (){
		audio.clip = audioclip_01;
		audio.Play ();
	}
	
	public void OnButtonSound2 (){
		audio.clip = audioclip_02;
		audio.Play ();
	}
	
	public void OnButtonSound3 (){
		audio.clip = audioclip_03;
		audio.Play ();
	}
	
	public void OnButtonSound4 (){
		audio.clip = audioclip_04;
		audio.Play ();
	}



	//答案清空
	public void OnButtonReset(){
		//如果現在是reveal模式 變回原本的答案擺放
		if (isReveal) {
			// In reveal state every zone holds an item, so each zone's first child is destroyed
			// and one fresh copy of each prefab returns to the grid.
			isReveal=false;
			revealButton.enabled = true;
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
		 	NGUITools.AddChild(activityGrid,itemprefab1);
			NGUITools.AddChild(activityGrid,itemprefab2);
			NGUITools.AddChild(activityGrid,itemprefab3);
		 	activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);

		} else {
		//使用者擺設狀態
			int isItem1 = PlayerPrefs.GetInt("isItem1");
			// A key of 1 requires the zone to have a child, because GetChild(0) throws on an empty
			// transform.
			int isItem2 = PlayerPrefs.GetInt("isItem2");
			int isItem3 = PlayerPrefs.GetInt("isItem3");
			if(isItem1 == 1){
				NGUITools.AddChild(activityGrid,itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			if(isItem2 == 1){
				NGUITools.AddChild(activityGrid,itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
			if(isItem3 == 1){
				NGUITools.AddChild(activityGrid,itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
		}
		//按下去之後submit 鍵消失
		submitButton.isEnabled = false;
	}


	//看解答
	public void OnButtonReveal(){
		//如果已經有解答就不做
		if (!isReveal) {
			// Reset runs while isReveal is still false, so it takes the user branch and returns
			// placed items before the zones are filled.
			OnButtonReset();
			isReveal=true;
			revealButton.enabled = false;
			PlayerPrefs.SetInt("isItem1",1);
			PlayerPrefs.SetInt("isItem2",1);
			PlayerPrefs.SetInt("isItem3",1);
			NGUITools.AddChild(zone1,itemprefab1);
			NGUITools.AddChild(zone2,itemprefab2);
			NGUITools.AddChild(zone3,itemprefab3);
			// The loop ends only if each Destroy call takes the child out of the grid's transform
			// so that childCount drops.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount>0){
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
			submitButton.isEnabled = false;
		}

	}

//提交答案判斷
	public void OnButtonSubmit(){

		//下面有答案播放答對聲音
		audio.clip = rightAudio;
		audio.Play ();
		
		correctImage.SetActive (true);
		
		submitButton.isEnabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
		StartCoroutine (DisappearCircle ());
	}
	
	IEnumerator DisappearCircle(){
		//等正確音效撥完再讓波奇跳出去
		yield return new WaitForSeconds (4.2f);
		// Runs 4.2 s after submit. Setting isReveal makes Reveal do nothing until a Reset, and
		// that Reset takes the reveal branch and clears all three zones.
		correctImage.SetActive (false);
		resetButton.enabled = true;
		revealButton.enabled = true;
		isReveal = true;
	}
}
