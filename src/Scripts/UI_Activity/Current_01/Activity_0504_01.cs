/*
 * Runs the same placement activity as the three-item version, extended to five items. Copies move
 * between the UIGrid activityGrid and the first child of zone1 to zone5. The PlayerPrefs keys
 * isItem1 to isItem5 mark which zones hold a copy: Reset reads them, and Reveal sets them all to 1
 * after filling every zone. isReveal picks Reset's branch. Submit plays rightAudio, shows
 * correctImage and leaves the three buttons off, with no timer to bring them back.
 */
using UnityEngine;
using ContinuousLine;

/// <summary>
/// 負責管理Unit01 - Activity_0504_01的邏輯控制相關
/// </summary>
public class Activity_0504_01 : MonoBehaviour
{
    /// <summary>
    /// 回答正確的音效
    /// </summary>
    public AudioClip rightAudio;

    /// <summary>
    /// 音效播放源
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// ActivityGrid
    /// </summary>
    public GameObject activityGrid;

    /// <summary>
    /// itemPrafebs
    /// </summary>
    public GameObject itemprefab1;

    /// <summary>
    /// itemPrafebs
    /// </summary>
    public GameObject itemprefab2;

    /// <summary>
    /// itemPrafebs
    /// </summary>
    public GameObject itemprefab3;

    /// <summary>
    /// itemPrafebs
    /// </summary>
    public GameObject itemprefab4;

    /// <summary>
    /// itemPrafebs
    /// </summary>
    public GameObject itemprefab5;

    /// <summary>
    /// zone1
    /// </summary>
    public GameObject zone1;

    /// <summary>
    /// zone2
    /// </summary>
    public GameObject zone2;

    /// <summary>
    /// zone3
    /// </summary>
    public GameObject zone3;

    /// <summary>
    /// zone4
    /// </summary>
    public GameObject zone4;

    /// <summary>
    /// zone5
    /// </summary>
    public GameObject zone5;

    /// <summary>
    /// correctImage
    /// </summary>
    public GameObject correctImage;

    /// <summary>
    /// 是否已經顯示答案
    /// </summary>
    private bool isReveal;

    /// </summary>
    /// 與元件綁定
    /// </summary>
    public UIButton revealButton;

    /// <summary>
    /// 重新作答按鈕
    /// </summary>
    public UIButton resetButton;

    /// <summary>
    /// 提交答案按鈕
    /// </summary>
    public UIButton submitButton;

    // Use this for initialization
    /// <summary>
    /// Activity_0504_01 的初始化
    /// </summary>
    void Start()
    {
        audio = GetComponent<AudioSource>();        
        correctImage.SetActive(false);
        submitButton.isEnabled = false;
        // These keys persist in PlayerPrefs and other activities share them, so all five are
        // zeroed before any Reset can read them.
        PlayerPrefs.SetInt("isItem1", 0);
        PlayerPrefs.SetInt("isItem2", 0);
        PlayerPrefs.SetInt("isItem3", 0);
        PlayerPrefs.SetInt("isItem4", 0);
        PlayerPrefs.SetInt("isItem5", 0);
    }

    /// <summary>
    /// 重新作答的邏輯
    /// </summary>
    public void OnButtonReset()
    {
        // 如果已經顯示答案
        if (isReveal)
        {
            // After a reveal each zone has exactly one child, so all five are destroyed and the
            // grid is restocked with five new copies without consulting the flags.
            isReveal = false;
            revealButton.enabled = true;
            NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
            NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
            NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
            NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
            NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
            NGUITools.AddChild(activityGrid, itemprefab1);
            NGUITools.AddChild(activityGrid, itemprefab2);
            NGUITools.AddChild(activityGrid, itemprefab3);
            NGUITools.AddChild(activityGrid, itemprefab4);
            NGUITools.AddChild(activityGrid, itemprefab5);
            activityGrid.GetComponent<UIGrid>().Reposition();
            PlayerPrefs.SetInt("isItem1", 0);
            PlayerPrefs.SetInt("isItem2", 0);
            PlayerPrefs.SetInt("isItem3", 0);
            PlayerPrefs.SetInt("isItem4", 0);
            PlayerPrefs.SetInt("isItem5", 0);
            return;
        }

        // On this path a zone is emptied only when its flag is 1. For example, flags 0,1,0,0,1
        // return items 2 and 5 to the grid and leave the other zones unchanged.
        int isItem1 = PlayerPrefs.GetInt("isItem1");
        int isItem2 = PlayerPrefs.GetInt("isItem2");
        int isItem3 = PlayerPrefs.GetInt("isItem3");
        int isItem4 = PlayerPrefs.GetInt("isItem4");
        int isItem5 = PlayerPrefs.GetInt("isItem5");

        if (isItem1 == 1)
        {
            NGUITools.AddChild(activityGrid, itemprefab1);
            NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
        }

        if (isItem2 == 1)
        {
            NGUITools.AddChild(activityGrid, itemprefab2);
            NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
        }

        if (isItem3 == 1)
        {
            NGUITools.AddChild(activityGrid, itemprefab3);
            NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
        }

        if (isItem4 == 1)
        {
            NGUITools.AddChild(activityGrid, itemprefab4);
            NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
        }

        if (isItem5 == 1)
        {
            NGUITools.AddChild(activityGrid, itemprefab5);
            NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
        }

        // The grid is laid out once after all returns, and every flag goes back to 0.
        activityGrid.GetComponent<UIGrid>().Reposition();
        PlayerPrefs.SetInt("isItem1", 0);
        PlayerPrefs.SetInt("isItem2", 0);
        PlayerPrefs.SetInt("isItem3", 0);
        PlayerPrefs.SetInt("isItem4", 0);
        PlayerPrefs.SetInt("isItem5", 0);
        submitButton.isEnabled = false;
    }

    /// <summary>
    /// 顯示答案按鈕
    /// </summary>
    public void OnButtonReveal()
    {
        // 如果尚未顯示答案
        if (!isReveal)
        {
            // 先將撥開的拼圖歸位
            OnButtonReset();
            // The Reset call just made ran with isReveal still false, so placed items were already
            // back in the grid before each zone gets its copy below.
            isReveal = true;
            revealButton.enabled = false;
            PlayerPrefs.SetInt("isItem1", 1);
            PlayerPrefs.SetInt("isItem2", 1);
            PlayerPrefs.SetInt("isItem3", 1);
            PlayerPrefs.SetInt("isItem4", 1);
            PlayerPrefs.SetInt("isItem5", 1);
            NGUITools.AddChild(zone1, itemprefab1);
            NGUITools.AddChild(zone2, itemprefab2);
            NGUITools.AddChild(zone3, itemprefab3);
            NGUITools.AddChild(zone4, itemprefab4);
            NGUITools.AddChild(zone5, itemprefab5);

            // The grid children include the five copies Reset just added. The loop depends on each
            // destroyed child leaving the grid at once so that childCount drops.
            while (activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
                NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
        }        
    }

    //按下提交答案的按鈕
    public void OnButtonSubmit()
    {
        // No placement is checked. This only plays the feedback and turns off the submit, reset
        // and reveal components.
        audio.clip = rightAudio;
        audio.Play();
        correctImage.SetActive(true);
        submitButton.enabled = false;
        resetButton.enabled = false;
        revealButton.enabled = false;
    }
}
