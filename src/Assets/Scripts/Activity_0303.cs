/*
 * Runs a placement activity in which six item prefabs sit either in a UIGrid or in six drop zones,
 * one prefab per zone. Progress is kept in the PlayerPrefs int keys isItem1 to isItem6 and in the
 * isReveal field; a key of 1 tells the reset path that the matching zone holds an item to remove.
 * Reveal first calls reset, then fills every zone and empties the grid, while reset moves items
 * from the zones back to the grid and zeroes every key. Submit only plays the success clip and
 * shows correctImage, and the sound handler picks a clip from the clicked object's tag.
 */
using UnityEngine;

public class Activity_0303 : MonoBehaviour
{

    /// <summary>
    /// Clips chosen by OnButtonSound; clip N plays for an object tagged "N".
    /// </summary>
    public AudioClip audioclip_01;
    public AudioClip audioclip_02;
    public AudioClip audioclip_03;
    public AudioClip audioclip_04;
    public AudioClip audioclip_05;
    public AudioClip audioclip_06;

    /// <summary>
    /// Played by OnButtonSubmit.
    /// </summary>
    public AudioClip rightAudio;
    AudioSource audio;

    /// <summary>
    /// Parent of the unplaced items; it must carry a UIGrid, which reset and reveal fetch on each
    /// call.
    /// </summary>
    public GameObject activityGrid;

    /// <summary>
    /// itemprefabN belongs in zoneN: reveal pairs them that way, and reset rebuilds the grid from
    /// the same prefabs.
    /// </summary>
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
    /// True from a reveal until the next reset; it chooses the reset branch and blocks a second
    /// reveal.
    /// </summary>
    bool isReveal;

    public UIButton revealButton;
    public UIButton resetButton;
    public UIButton submitButton;
    // Use this for initialization
    void Start()
    {
        // Needs an AudioSource on this object; every method that plays sound uses it.
        audio = GetComponent<AudioSource>();
        correctImage.SetActive(false);
        submitButton.isEnabled = false;
        // PlayerPrefs keeps values between runs, so the keys are zeroed here to stop stale flags
        // from steering the first reset.
        PlayerPrefs.SetInt("isItem1", 0);
        PlayerPrefs.SetInt("isItem2", 0);
        PlayerPrefs.SetInt("isItem3", 0);
        PlayerPrefs.SetInt("isItem4", 0);
        PlayerPrefs.SetInt("isItem5", 0);
        PlayerPrefs.SetInt("isItem6", 0);
    }

    public void OnButtonSound(GameObject go)
    {
        // The tag must be an integer string or int.Parse throws; a tag of "4", for example,
        // selects audioclip_04.
        int i = int.Parse(go.tag);
        
        switch (i)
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
            // A number outside 1 to 6 leaves the earlier clip assigned, so the Play below repeats
            // whatever played last.
            default:
                break;
        }
        audio.Play();
    }

    /// <summary>
    /// Also called by reveal while isReveal is still false, so from there it always takes the
    /// key-driven branch.
    /// </summary>
    public void OnButtonReset()
    {
        // After a reveal each zone holds the prefab reveal added, so child 0 of every zone is
        // taken without a check; an empty zone would make GetChild(0) throw.
        if (isReveal)
        {
            isReveal = false;
            revealButton.isEnabled = true;

            GameObject temp1;
            GameObject temp2;
            GameObject temp3;
            GameObject temp4;
            GameObject temp5;
            GameObject temp6;
            temp1 = zone1.transform.GetChild(0).gameObject;
            temp2 = zone2.transform.GetChild(0).gameObject;
            temp3 = zone3.transform.GetChild(0).gameObject;
            temp4 = zone4.transform.GetChild(0).gameObject;
            temp5 = zone5.transform.GetChild(0).gameObject;
            temp6 = zone6.transform.GetChild(0).gameObject;
            NGUITools.Destroy(temp1);
            NGUITools.Destroy(temp2);
            NGUITools.Destroy(temp3);
            NGUITools.Destroy(temp4);
            NGUITools.Destroy(temp5);
            NGUITools.Destroy(temp6);
            // The grid is rebuilt from fresh prefab copies; the destroyed zone objects are not
            // moved back.
            NGUITools.AddChild(activityGrid, itemprefab1);
            NGUITools.AddChild(activityGrid, itemprefab2);
            NGUITools.AddChild(activityGrid, itemprefab3);
            NGUITools.AddChild(activityGrid, itemprefab4);
            NGUITools.AddChild(activityGrid, itemprefab5);
            NGUITools.AddChild(activityGrid, itemprefab6);
            // Lays the re-added children out in grid order.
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
            // Without a reveal, only zones whose key is 1 count as filled; keys 1,0,0,0,0,1 return
            // items 1 and 6 and leave zones 2 to 5 untouched.
            int temp1 = PlayerPrefs.GetInt("isItem1");
            int temp2 = PlayerPrefs.GetInt("isItem2");
            int temp3 = PlayerPrefs.GetInt("isItem3");
            int temp4 = PlayerPrefs.GetInt("isItem4");
            int temp5 = PlayerPrefs.GetInt("isItem5");
            int temp6 = PlayerPrefs.GetInt("isItem6");
            // A key of 1 requires the zone to have a child, since GetChild(0) on an empty
            // transform throws.
            if (temp1 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab1);
                NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
            }
            if (temp2 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab2);
                NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
            }
            if (temp3 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab3);
                NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
            }
            if (temp4 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab4);
                NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
            }
            if (temp5 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab5);
                NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
            }
            if (temp6 == 1)
            {
                NGUITools.AddChild(activityGrid, itemprefab6);
                NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
            }
            activityGrid.GetComponent<UIGrid>().Reposition();
            // Zeroed after the moves so every zone counts as empty for the next reset.
            PlayerPrefs.SetInt("isItem1", 0);
            PlayerPrefs.SetInt("isItem2", 0);
            PlayerPrefs.SetInt("isItem3", 0);
            PlayerPrefs.SetInt("isItem4", 0);
            PlayerPrefs.SetInt("isItem5", 0);
            PlayerPrefs.SetInt("isItem6", 0);
        }

        // Both branches end with submit off and reveal available.
        submitButton.isEnabled = false;
        revealButton.isEnabled = true;
    }

    /// <summary>
    /// Does nothing while a reveal is showing; a reset has to run first.
    /// </summary>
    public void OnButtonReveal()
    {
        if (!isReveal)
        {
            // Returns flagged player-placed items to the grid first, so their zones are empty
            // before the answer prefabs go in.
            OnButtonReset();
            isReveal = true;

            // Set after the reset call, because that call turns reveal back on.
            revealButton.isEnabled = false;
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


            // Removes every grid child, including the items the reset call just returned. The loop
            // ends only if each NGUITools.Destroy call takes the child out of the grid at once; a
            // destroy deferred to the end of the frame would leave childCount unchanged.
            while (activityGrid.GetComponent<UIGrid>().transform.childCount >0)
            {
                NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
            }
        }
    }

    /// <summary>
    /// Checks nothing about placement: it always plays rightAudio and shows correctImage.
    /// </summary>
    public void OnButtonSubmit()
    {
        audio.clip = rightAudio;
        audio.Play();
        correctImage.SetActive(true);
        // Submit and reset are switched off through the component's enabled flag, reveal through
        // isEnabled.
        submitButton.enabled = false;
        resetButton.enabled = false;
        revealButton.isEnabled = false;
    }
}
