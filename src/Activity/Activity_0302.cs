/*
 * Drives a six-item activity in which prefab N pairs with zone N, and the PlayerPrefs keys isItem1
 * to isItem6 hold 1 while item N's copy sits in its zone. Reset sends placed copies back to the
 * grid, Reveal fills every zone and empties the grid, and isReveal tells Reset which of these two
 * layouts it is undoing. Submit plays rightAudio and shows correctImage, then switches reset and
 * reveal off until a 4.2 s coroutine turns them back on.
 */
using UnityEngine;
using System.Collections;

public class Activity_0302 : MonoBehaviour {
	
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;
	public AudioClip audioclip_04;
	public AudioClip audioclip_05;
	public AudioClip audioclip_06;
	public AudioClip rightAudio; //正确音频
	
	private AudioSource audio; //声音文件
	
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
	
	
	//答对特效
	public GameObject correctImage;
	
	//是否揭示
	private bool isReveal;
	
	
	//按钮控制
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;

	
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
		
		//隐藏答对特效
		correctImage.SetActive (false);

		//不可单击提交按钮
		submitButton.isEnabled = false;
		
		// The flags live in PlayerPrefs beyond this scene, so each start clears them and Reset
		// then treats every zone as empty.
		PlayerPrefs.SetInt ("isItem1", 0);
		PlayerPrefs.SetInt ("isItem2", 0);
		PlayerPrefs.SetInt ("isItem3", 0);
		PlayerPrefs.SetInt ("isItem4", 0);
		PlayerPrefs.SetInt ("isItem5", 0);
		PlayerPrefs.SetInt ("isItem6", 0);



	}
	
	public void OnButtonSound(GameObject go)
	{
		// A tag outside 1 to 6 keeps the current clip, which may be rightAudio, and plays it
		// again; a non-numeric tag makes int.Parse throw.
		int m_tag = int.Parse (go.tag);

		switch (m_tag) 
		{
		case 1:audio.clip = audioclip_01;break;
		case 2:audio.clip = audioclip_02;break;
		case 3:audio.clip = audioclip_03;break;
		case 4:audio.clip = audioclip_04;break;
		case 5:audio.clip = audioclip_05;break;
		case 6:audio.clip = audioclip_06;break;
		}
		
		audio.Play();
	}


	//点击重做按钮
	public void OnButtonReset()
	{
		// In the revealed layout each zone must hold a child. Its first child is destroyed and all
		// six prefabs go back to the grid, whatever the flags say.
		if (isReveal == true) 
		{
			//答案揭示状态后单击重做，没有答题的图片返回到题库
			isReveal=false;
			revealButton.isEnabled=true;
			
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			
			NGUITools.AddChild (activityGrid, itemprefab1);
			NGUITools.AddChild (activityGrid, itemprefab2);
			NGUITools.AddChild (activityGrid, itemprefab3);
			NGUITools.AddChild (activityGrid, itemprefab4);
			NGUITools.AddChild (activityGrid, itemprefab5);
			NGUITools.AddChild (activityGrid, itemprefab6);
			
			activityGrid.GetComponent<UIGrid>().Reposition();
			
			PlayerPrefs.SetInt ("isItem1", 0);
			PlayerPrefs.SetInt ("isItem2", 0);
			PlayerPrefs.SetInt ("isItem3", 0);
			PlayerPrefs.SetInt ("isItem4", 0);
			PlayerPrefs.SetInt ("isItem5", 0);
			PlayerPrefs.SetInt ("isItem6", 0);
		}
		else
		{
			int m_isitem1 = PlayerPrefs.GetInt("isItem1");
			int m_isitem2 = PlayerPrefs.GetInt("isItem2");
			int m_isitem3 = PlayerPrefs.GetInt("isItem3");
			int m_isitem4 = PlayerPrefs.GetInt("isItem4");
			int m_isitem5 = PlayerPrefs.GetInt("isItem5");
			int m_isitem6 = PlayerPrefs.GetInt("isItem6");
		
		// A flag of 1 must mean the zone has a child, because GetChild(0) throws on an empty zone.
		// For example, flags 1,0,1,0,0,0 return prefabs 1 and 3 and leave zones 2, 4, 5 and 6 as
		// they are.
		if(m_isitem1 == 1)
		{
		 	NGUITools.AddChild (activityGrid, itemprefab1);
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
		}
		if(m_isitem2 == 1)
		{
			NGUITools.AddChild (activityGrid, itemprefab2);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
		}
		if(m_isitem3 == 1)
		{
			NGUITools.AddChild (activityGrid, itemprefab3);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
		}
		if(m_isitem4 == 1)
		{
			NGUITools.AddChild (activityGrid, itemprefab4);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
		}
		if(m_isitem5 == 1)
		{
			NGUITools.AddChild (activityGrid, itemprefab5);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
		}
		if(m_isitem6 == 1)
		{
			NGUITools.AddChild (activityGrid, itemprefab6);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
		}

		activityGrid.GetComponent<UIGrid>().Reposition();

			PlayerPrefs.SetInt ("isItem1", 0);
			PlayerPrefs.SetInt ("isItem2", 0);
			PlayerPrefs.SetInt ("isItem3", 0);
			PlayerPrefs.SetInt ("isItem4", 0);
			PlayerPrefs.SetInt ("isItem5", 0);
			PlayerPrefs.SetInt ("isItem6", 0);
		}
		submitButton.isEnabled = false;
		revealButton.isEnabled = true;
	}


	//点击答案按钮
	public void OnButtonReveal()
	{
		// Reset runs first through its unrevealed branch, so placed copies leave the zones before
		// the answer copies are added; the reveal button it enables is disabled again just below.
		// Once isReveal is true, as it is after the submit timer, this method does nothing until
		// Reset runs.
		if (isReveal == false) 
		{
			//设置为答案状态，且答案按钮不可单击
			OnButtonReset();
			isReveal = true;
			revealButton.isEnabled = false;
			
			//记住已经答题
			PlayerPrefs.SetInt ("isItem1", 1);
			PlayerPrefs.SetInt ("isItem2", 1);
			PlayerPrefs.SetInt ("isItem3", 1);
			PlayerPrefs.SetInt ("isItem4", 1);
			PlayerPrefs.SetInt ("isItem5", 1);
			PlayerPrefs.SetInt ("isItem6", 1);
			
			//答案揭示状态，答题图片加入连线块对应区
			NGUITools.AddChild (zone1, itemprefab1); 
			NGUITools.AddChild (zone2, itemprefab2);
			NGUITools.AddChild (zone3, itemprefab3);
			NGUITools.AddChild (zone4, itemprefab4);
			NGUITools.AddChild (zone5, itemprefab5);
			NGUITools.AddChild (zone6, itemprefab6);
			
			// The loop relies on each destroy detaching the child at once, so that childCount
			// falls on every pass. It also removes the copies that Reset has just sent back, which
			// leaves the grid empty.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount>0)
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
	}


	//点击提交按钮
	public void OnButtonSubmit()
	{
		audio.clip = rightAudio;
		audio.Play ();
		
		//显示Congratulations
		correctImage.SetActive (true);
		//及时关闭提交按钮
		submitButton.isEnabled = false;
		resetButton.enabled = false;
		revealButton.enabled = false;
		
		//4.2s隐藏Congratulations
		StartCoroutine (DisappearCircle ());
	}
	
	
	//答对特效持续时间
	IEnumerator DisappearCircle()
	{
		//时间长度4.2秒
		yield return new WaitForSeconds (4.2f);
		//隐藏
		correctImage.SetActive (false);
		
		//恢复重做和答案按钮
		resetButton.enabled = true;
		revealButton.enabled = true;
		// Setting isReveal here makes the next Reset take the revealed branch, which destroys each
		// zone's first child and re-adds all six prefabs.
		isReveal = true;
	}

}
