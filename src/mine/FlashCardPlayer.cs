using UnityEngine;

/// <summary>
/// Runs the flash card screen. Start highlights the current unit's button, covers the page with a
/// Blind prefab, hides the page model, disables input on the root UI camera and restores the unit
/// list scroll position. OnQuitFlashCardPlayer undoes those steps and hands control back to
/// EBookGameManager. Each unit button quits and then asks the manager to open the player again for
/// its unit. The arrow buttons only scroll the card list or the unit list.
/// </summary>
public class FlashCardPlayer : MonoBehaviour {

    private int currentUnit;
    private GameObject GameManagerObj;
    private EBookGameManager ebookGameManager;
    private GameObject objBlind, prefabBlind;
    
    private GameObject PageModel;
    private UICamera rootUICamera;
    public UIScrollView FlashcardScrollview;
    public UIScrollView unitScrollview;
    public UISprite unitSprite1, unitSprite2, unitSprite3, unitSprite4, unitSprite5, unitSprite6, unitSprite7, unitSprite8;
    
    
    void Start () {
        currentUnit = PlayerPrefs.GetInt("Unit");
        // Only the saved unit's sprite is switched to its "_s" variant; a unit outside 1 to 8
        // changes none of them.
        UnitSpriteCheck();
        
        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();       
        
        prefabBlind = Resources.Load("MainPrefabs/Blind") as GameObject;
        objBlind = Instantiate(prefabBlind, new Vector3(0f, 0f, -2f), Quaternion.identity) as GameObject;
        
        // The reference is cached here because GameObject.Find cannot locate the model once it is
        // inactive, and quitting needs it to turn the model back on.
        PageModel = GameObject.Find("ModelPivot");
        PageModel.SetActive(false);
        rootUICamera = GameObject.Find("UIRootCamera").GetComponent<UICamera>();
        // Disabling this UICamera stops NGUI input from reaching the page underneath while the
        // player is open.
        rootUICamera.enabled = false;
        
        // Restores the unit list position saved under "unitListStart" as the horizontal drag
        // amount, with the vertical amount at 0.
        unitScrollview.SetDragAmount(PlayerPrefs.GetFloat("unitListStart"), 0, false);
    }
    
    private void UnitSpriteCheck()
    {
        switch (currentUnit)            
        {
            case 1:
                unitSprite1.spriteName = "unit_num_1_s";            
                break;
            case 2:
                unitSprite2.spriteName = "unit_num_2_s";       
                break;
            case 3:
                unitSprite3.spriteName = "unit_num_3_s";            
                break;
            case 4:
                unitSprite4.spriteName = "unit_num_4_s";            
                break;
            case 5:
                unitSprite5.spriteName = "unit_num_5_s";          
                break;
            case 6:
                unitSprite6.spriteName = "unit_num_6_s";           
                break;
            case 7:
                unitSprite7.spriteName = "unit_num_7_s";            
                break;
            case 8:
                unitSprite8.spriteName = "unit_num_8_s";            
                break;
            default:                            
                break;
        }        
    }
    
    
    void Update () {
        if(FlashcardScrollview.isDragging)
        {
            
        }
    }
    
    /// <summary>
    /// Reverses Start: the page and the camera come back before the manager is told, and the blind
    /// created in Start is destroyed.
    /// </summary>
    public void OnQuitFlashCardPlayer() {
        PageModel.SetActive(true);
        rootUICamera.enabled = true;
        ebookGameManager.OnQuitFlashPlayer();
        Destroy(objBlind);
    }
    
    public void OnButtonLeft() {
        // The card list moves 8 per press and the unit list moves 1.5 per press; the sign sets the
        // direction.
        FlashcardScrollview.Scroll(-8f);
    }
    
    public void OnButtonRight() {
        FlashcardScrollview.Scroll(8f);
    }
    
    public void OnButtonUnitLeft() {
        unitScrollview.Scroll(-1.5f);
    }
    
    public void OnButtonUnitRight() {
        unitScrollview.Scroll(1.5f);
    }
    
    /// <summary>
    /// Each unit button first quits this player, which restores the page and removes the blind,
    /// then asks the manager to show the player for its unit number.
    /// </summary>
    public void OnButtonUnitRestart1() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(1);
    }
    
    public void OnButtonUnitRestart2() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(2);
    }
    
    public void OnButtonUnitRestart3() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(3);
    }
    
    public void OnButtonUnitRestart4() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(4);
    }
    
    public void OnButtonUnitRestart5() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(5);
    }
    
    public void OnButtonUnitRestart6() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(6);
    }
    
    public void OnButtonUnitRestart7() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(7);
    }
    
    public void OnButtonUnitRestart8() {
        OnQuitFlashCardPlayer();
        ebookGameManager.OnShowFlashPlayer(8);
    }
}
