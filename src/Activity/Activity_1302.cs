/*
 * Moves six item prefabs between a UIGrid and six drop-zone objects for a matching activity. The
 * PlayerPrefs keys isItem1 to isItem6 act as per-zone flags, and Reset reads them to decide which
 * zones to empty. Reveal runs Reset first, then puts a copy of every prefab in its zone, sets all
 * flags to 1 and empties the grid. The isReveal flag chooses between Reset's two branches. Submit
 * plays the success clip and shows an image, and a coroutine hides it 4.2 seconds later and turns
 * the reset and reveal buttons back on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Activity_1302 : MonoBehaviour {

	public AudioClip audioclip_01;
    public AudioClip audioclip_02;
    public AudioClip audioclip_03;
    public AudioClip audioclip_04;
    public AudioClip audioclip_05;
    public AudioClip audioclip_06;
    public AudioClip rightAudio;
    AudioSource audio;

    public GameObject activityGrid;
    public GameObject itemprefab1,itemprefab2,itemprefab3,itemprefab4,itemprefab5,itemprefab6;
    public GameObject zone1,zone2,zone3,zone4,zone5,zone6;
    public GameObject correctImage;

    /// <summary>
    /// Set by Reveal and by DisappearCircle, and cleared only by the revealed branch of Reset.
    /// </summary>
    bool isReveal;

    public UIButton revealButton;
    public UIButton resetButton;
    public UIButton submitButton;

    /// <summary>
    /// PlayerPrefs values persist between sessions, so the six flags are zeroed here. A leftover 1
    /// would make the first Reset destroy a zone child and add a duplicate prefab to the grid.
    /// </summary>
    void Start(){
    	
        audio = GetComponent<AudioSource>();

        correctImage.SetActive(false);
        submitButton.isEnabled = false;
        PlayerPrefs.SetInt("isItem1",0);
        PlayerPrefs.SetInt("isItem2",0);
        PlayerPrefs.SetInt("isItem3",0);
        PlayerPrefs.SetInt("isItem4",0);
        PlayerPrefs.SetInt("isItem5",0);
        PlayerPrefs.SetInt("isItem6",0);
    }

    public void OnButtonSound(GameObject go){
        // The button's tag must be a numeric string: "3" plays audioclip_03, a non-numeric tag
        // makes int.Parse throw, and a number outside 1 to 6 matches no case, so whatever clip was
        // last assigned plays again.
        int btnItem = int.Parse(go.tag);
        switch (btnItem){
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

    public void OnButtonReset(){
        // After a reveal every zone holds a revealed copy, so all six zones are emptied and all
        // six prefabs return to the grid without reading the flags; each zone must then have a
        // child, or GetChild(0) throws.
        if(isReveal){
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
        }else{
            // Otherwise only zones whose flag is 1 are emptied: flags 1,0,1,0,0,0 return prefabs 1
            // and 3 to the grid and leave the other zones as they are.
            int itens1 = PlayerPrefs.GetInt("isItem1");
            int itens2 = PlayerPrefs.GetInt("isItem2");
            int itens3 = PlayerPrefs.GetInt("isItem3");
            int itens4 = PlayerPrefs.GetInt("isItem4");
            int itens5 = PlayerPrefs.GetInt("isItem5");
            int itens6 = PlayerPrefs.GetInt("isItem6");

            if(itens1 == 1){
                NGUITools.AddChild(activityGrid,itemprefab1);
                NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
            }
            if(itens2 == 1){
                NGUITools.AddChild(activityGrid,itemprefab2);
                NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
            }
            if(itens3 == 1){
                NGUITools.AddChild(activityGrid,itemprefab3);
                NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
            }
            if(itens4 == 1){
                NGUITools.AddChild(activityGrid,itemprefab4);
                NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
            }
            if(itens5 == 1){
                NGUITools.AddChild(activityGrid,itemprefab5);
                NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
            }
            if(itens6 == 1){
                NGUITools.AddChild(activityGrid,itemprefab6);
                NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
            }
            activityGrid.GetComponent<UIGrid>().Reposition();
            // Zeroing the flags after either branch stops a second Reset from destroying zone
            // children again.
            PlayerPrefs.SetInt("isItem1",0);
            PlayerPrefs.SetInt("isItem2",0);
            PlayerPrefs.SetInt("isItem3",0);
            PlayerPrefs.SetInt("isItem4",0);
            PlayerPrefs.SetInt("isItem5",0);
            PlayerPrefs.SetInt("isItem6",0);
        }
        submitButton.isEnabled = false;
    }

    public void OnButtonReveal(){
        if(!isReveal){
            // Resetting first empties the zones and refills the grid, so the copies added below
            // don't stack on items already in place.
            OnButtonReset();
            isReveal = true;
            revealButton.enabled = false;
            // All flags become 1, so the per-zone branch of a later Reset would treat every zone
            // as filled.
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
            // The loop ends only when childCount reaches zero, so each NGUITools.Destroy call must
            // detach the child from the grid at once rather than at the end of the frame.
            while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0){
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
            StartCoroutine(DisappearCircle());
	}

    IEnumerator DisappearCircle(){
        yield return new WaitForSeconds(4.2f);
        correctImage.SetActive(false);
        resetButton.enabled = true;
        revealButton.enabled = true;
        // Setting isReveal here makes the next Reset take the full-restore branch, and makes
        // Reveal do nothing until that Reset runs.
        isReveal = true;
    }
}
