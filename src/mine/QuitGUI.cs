/*
 * Shows a quit confirmation when Escape is pressed or ShowQuitPopup is called. The popup's Yes and
 * No buttons are routed to btnMsgTarget. OnPopupWindowBtnClicked either quits or removes the
 * popup.
 */
using UnityEngine;

public class QuitGUI : MonoBehaviour {

    public GameObject quitPopup;
    public GameObject btnMsgTarget; 
    public bool bShowPopup = false;
    private GameObject objPopup = null;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if( Input.GetKeyDown( KeyCode.Escape ) )
        {
            ShowQuitPopup();          
        }        
    }

    public void ShowQuitPopup()
    {
        bShowPopup = true;
        // objPopup stops a second popup from being built when Escape is pressed again.
        if (null == objPopup)
        {
            objPopup = Instantiate(quitPopup, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;

            // The new popup's buttons are found by the tags "QUIT_YES" and "QUIT_NO", so those
            // tags must be on active objects in it.
            GameObject notice_yes = GameObject.FindGameObjectWithTag("QUIT_YES");
            GameObject notice_no = GameObject.FindGameObjectWithTag("QUIT_NO");

            notice_yes.GetComponent<UIButtonMessage>().target = btnMsgTarget;
            notice_no.GetComponent<UIButtonMessage>().target = btnMsgTarget;
        }
    }

    private void OnPopupWindowBtnClicked(GameObject pGO)
    {
        // Any button not tagged "QUIT_YES" counts as No. Clearing objPopup lets the next Escape
        // build a new popup.
        if( pGO.tag == "QUIT_YES" )
        {
            Debug.Log("OnPopupWindowBtnClicked ~~~~ YES");
            Application.Quit();        
        }
        else
        {
            Debug.Log("OnPopupWindowBtnClicked ~~~~ No");
            Destroy(objPopup);
            objPopup = null;
            bShowPopup = false;
        }        
    }
}
