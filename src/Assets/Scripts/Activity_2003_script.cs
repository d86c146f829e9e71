/*
 * Runs a sorting activity in which twenty item prefabs sit in a grid and are placed into four
 * zones, each zone showing five slot sprites. Each zone callback counts a placement and fills the
 * next slot sprite. Submit checks the four counts against 2, 3, 5 and 1 and shows a correct or
 * sorry popup with a sound. Reset rebuilds the full grid and blanks the slots. Reveal fills the
 * slots with the expected counts and rebuilds the grid with only the nine items left over.
 */
using UnityEngine;
using System.Collections;

public class Activity_2003_script : MonoBehaviour {

    public AudioClip audioclip_01;
    public AudioClip audioclip_02;
    public AudioClip audioclip_03;
    public AudioClip audioclip_04;

    public AudioClip correctSound;
    public AudioClip wrongSound;

    AudioSource audio;

    /// <summary>
    /// Parent of the spawned item instances; it must carry a UIGrid, which reset and reveal use to
    /// clear and lay out its children.
    /// </summary>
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
    public GameObject itemprefab11;
    public GameObject itemprefab12;
    public GameObject itemprefab13;
    public GameObject itemprefab14;
    public GameObject itemprefab15;
    public GameObject itemprefab16;
    public GameObject itemprefab17;
    public GameObject itemprefab18;
    public GameObject itemprefab19;
    public GameObject itemprefab20;

    public GameObject zone1;
    public GameObject zone2;
    public GameObject zone3;
    public GameObject zone4;

    public GEAnimNGUI SuccessImageAni;
    public GameObject SuccessImage;

    private bool isReveal;

    public UIButton revealButton;
    public UIButton resetButton;
    public UIButton submitButton;

    /// <summary>
    /// Slot sprites for zones one to four, five per zone; the cookiesNumber counters index into
    /// them.
    /// </summary>
    public UISprite[] item1 = new UISprite[5];
    public UISprite[] item2 = new UISprite[5];
    public UISprite[] item3 = new UISprite[5];
    public UISprite[] item4 = new UISprite[5];

    /// <summary>
    /// Items placed in each zone since the last reset; each count is the value submit checks, and
    /// the count minus one is the slot last filled.
    /// </summary>
    int cookiesNumber1 = 0;
    int cookiesNumber2 = 0;
    int cookiesNumber3 = 0;
    int cookiesNumber4 = 0;

    void Awake() {
        if (enabled) {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
        SuccessImage.SetActive(false);
        // The popup is moved out at start, and CorrectSuccess or Incorrect later turns it on and
        // animates it in.
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
    // Use this for initialization
    void Start () {
        audio = GetComponent<AudioSource>();
        submitButton.isEnabled = false;
    }

    public void OnButtonSound1()
    {
        audio.clip = audioclip_01;
        audio.Play ();
    }
    public void OnButtonSound2()
    {
        audio.clip = audioclip_02;
        audio.Play ();
    }public void OnButtonSound3()
    {
        audio.clip = audioclip_03;
        audio.Play ();
    }public void OnButtonSound4()
    {
        audio.clip = audioclip_04;
        audio.Play ();
    }

    public void OnButtonReset()
    {
        // The loop ends only if each destroy call takes the child out of the grid right away; a
        // deferred destroy would leave childCount unchanged and the loop would never finish.
        while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
        {
            NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
        }


        // All twenty prefabs are created as fresh children in a fixed order, then Reposition lays
        // them out in the grid.
        NGUITools.AddChild(activityGrid, itemprefab1);
        NGUITools.AddChild(activityGrid, itemprefab2);
        NGUITools.AddChild(activityGrid, itemprefab3);
        NGUITools.AddChild(activityGrid, itemprefab4);
        NGUITools.AddChild(activityGrid, itemprefab5);
        NGUITools.AddChild(activityGrid, itemprefab6);
        NGUITools.AddChild(activityGrid, itemprefab7);
        NGUITools.AddChild(activityGrid, itemprefab8);
        NGUITools.AddChild(activityGrid, itemprefab9);
        NGUITools.AddChild(activityGrid, itemprefab10);
        NGUITools.AddChild(activityGrid, itemprefab11);
        NGUITools.AddChild(activityGrid, itemprefab12);
        NGUITools.AddChild(activityGrid, itemprefab13);
        NGUITools.AddChild(activityGrid, itemprefab14);
        NGUITools.AddChild(activityGrid, itemprefab15);
        NGUITools.AddChild(activityGrid, itemprefab16);
        NGUITools.AddChild(activityGrid, itemprefab17);
        NGUITools.AddChild(activityGrid, itemprefab18);
        NGUITools.AddChild(activityGrid, itemprefab19);
        NGUITools.AddChild(activityGrid, itemprefab20);

        activityGrid.GetComponent<UIGrid>().Reposition();

        for (int i = 0; i < 5; i++) {
            item1 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item2 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item3 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item4 [i].spriteName = "2003_zone_mark";
        }

        // Submit is turned off and the counts go back to zero, matching the blank slots.
        submitButton.isEnabled = false;
        cookiesNumber1 = 0;
        cookiesNumber2 = 0;
        cookiesNumber3 = 0;
        cookiesNumber4 = 0;
    }

    public void OnCookies1Correct()
    {
        // Any single placement enables submit; submit itself decides whether the counts are right.
        submitButton.isEnabled = true;
        cookiesNumber1++;
        // The counter is incremented first, so the first placement fills slot 0 and the second
        // fills slot 1; the five slots allow five placements in this zone between resets.
        item1 [cookiesNumber1-1].spriteName = "2003_item_01";
    }
    public void OnCookies2Correct()
    {
        submitButton.isEnabled = true;
        cookiesNumber2++;
        item2 [cookiesNumber2-1].spriteName = "2003_item_02";
    }
    public void OnCookies3Correct()
    {
        submitButton.isEnabled = true;
        cookiesNumber3++;
        item3 [cookiesNumber3-1].spriteName = "2003_item_03";
    }
    public void OnCookies4Correct()
    {
        submitButton.isEnabled = true;
        cookiesNumber4++;
        item4 [cookiesNumber4-1].spriteName = "2003_item_04";
    }

    public void OnButtonReveal()
    {
        // Every slot is blanked before the answer pattern is drawn, so placements already made
        // don't show beyond the expected count.
        for (int i = 0; i < 5; i++) {
            item1 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item2 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item3 [i].spriteName = "2003_zone_mark";
        }
        for (int i = 0; i < 5; i++) {
            item4 [i].spriteName = "2003_zone_mark";
        }

        // The answer pattern fills 2, 3, 5 and 1 slots, the same counts that OnButtonSubmit
        // accepts.
        for (int i = 0; i < 2; i++) {
            item1 [i].spriteName = "2003_item_01";
        }
        for (int i = 0; i < 3; i++) {
            item2 [i].spriteName = "2003_item_02";
        }
        for (int i = 0; i < 5; i++) {
            item3 [i].spriteName = "2003_item_03";
        }
        for (int i = 0; i < 1; i++) {
            item4 [i].spriteName = "2003_item_04";
        }
            
        submitButton.isEnabled = false;

        while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
        {
            NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
        }


        // The 2 + 3 + 5 + 1 = 11 revealed items are taken out of play, leaving these nine of the
        // twenty prefabs in the grid.
        NGUITools.AddChild(activityGrid, itemprefab1);
        NGUITools.AddChild(activityGrid, itemprefab2);
        NGUITools.AddChild(activityGrid, itemprefab3);
        NGUITools.AddChild(activityGrid, itemprefab6);
        NGUITools.AddChild(activityGrid, itemprefab7);
        NGUITools.AddChild(activityGrid, itemprefab16);
        NGUITools.AddChild(activityGrid, itemprefab17);
        NGUITools.AddChild(activityGrid, itemprefab18);
        NGUITools.AddChild(activityGrid, itemprefab19);

        activityGrid.GetComponent<UIGrid>().Reposition();

        submitButton.isEnabled = false;
    }
    public void OnButtonSubmit()
    {
        // Only the exact counts pass; for example, 2, 3, 4, 1 fails because zone three needs all
        // five slots.
        if (cookiesNumber1 == 2 && cookiesNumber2 == 3 && cookiesNumber3 == 5 && cookiesNumber4 == 1)
        {
            Debug.Log("Correct");
            StartCoroutine(CorrectSuccess());
        }
        else 
        {
            StartCoroutine(Incorrect());
            Debug.Log("try again !!!!!!");
        }

    }

    /// <summary>
    /// Shows the popup with the correct sprite, waits 0.5 s, animates it in with the correct sound,
    /// and chains ExitSuccessImage to move it out three seconds later.
    /// </summary>
    IEnumerator CorrectSuccess()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
        SuccessImage.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = correctSound;
        audio.Play();

        StartCoroutine(ExitSuccessImage());
    }

    IEnumerator ExitSuccessImage()
    {
        yield return new WaitForSeconds(3);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    /// <summary>
    /// Follows the same sequence as CorrectSuccess, with the sorry sprite and the wrong sound.
    /// </summary>
    IEnumerator Incorrect()
    {
        SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
        SuccessImage.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        audio.clip = wrongSound;
        audio.Play();

        StartCoroutine(ExitFailImage());
    }
    IEnumerator ExitFailImage()
    {
        yield return new WaitForSeconds(3);
        SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
}
