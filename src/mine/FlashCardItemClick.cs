using UnityEngine;

/// <summary>
/// Handles one flash card. The picture side shows first, a click flips the card to the word side
/// with a TextFx animation, and a second click or any drag of the card scroll view flips it back.
/// ButtonSpeak plays the audio for the card's word.
/// </summary>
public class FlashCardItemClick : MonoBehaviour {

    private int index;
    private int currentUnit, levelUnit;
    private bool isBackCard;
    private AudioSource wordAudio;
    public GameObject cardFront;
    public GameObject textBG;
    public GameObject textFX;
    private UIScrollView parentScrollView;
    
    void Start () {
        index = 0;
        currentUnit = PlayerPrefs.GetInt("Unit");
        wordAudio = GetComponent<AudioSource>();
        // Counts the siblings before this card, so the first child gets index 0. This matches the
        // grid's card number as long as the cards were added in order.
        foreach (Transform child in transform.parent)
        {
            if(child == transform)
            {
                break;
            }
            index++;
        }
        cardFront.SetActive(true);
        textBG.SetActive(false);
        textFX.SetActive(false);
        // Requires a FlashCardGrid on an ancestor; Update polls its FlashcardScrollview.
        parentScrollView = gameObject.GetComponentInParent<FlashCardGrid>().FlashcardScrollview;
    }

    void Update()
    {
        // Any drag resets the card to its picture side, whichever side was showing.
        if(parentScrollView.isDragging)
        {
            isBackCard = false;
            textBG.SetActive(false);
            textFX.SetActive(false);
            cardFront.SetActive(true);
        }
    }

    public void ButtonSpeak() {
        // For example, unit 2 with index 4 loads "FlashCard/unit2/2_5_mp3", the audio that goes
        // with picture 2_5.
        string wordAudioString = "FlashCard/unit"+currentUnit+"/"+currentUnit+"_"+(index+1)+"_mp3";
        wordAudio.clip = Resources.Load(wordAudioString) as AudioClip;
        wordAudio.Play();
    }
    
    public void FlashcardClick() {
        if(!isBackCard) {
            isBackCard = true;
            cardFront.SetActive(false);
            textBG.SetActive(true);
            textFX.SetActive(true);
            
            TextFx.TextFxNGUI tfx = textFX.GetComponent<TextFx.TextFxNGUI>();
            
            // The animation is reset first so that each flip replays the text animation from its
            // start.
            tfx.AnimationManager.ResetAnimation();
            tfx.AnimationManager.PlayAnimation(0f, 0);
            
        } else {
            isBackCard = false;
            textBG.SetActive(false);
            textFX.SetActive(false);
            cardFront.SetActive(true);
        }
    }
    
    private GameObject GetChildObj(GameObject source, string strName)
    {
        Transform[] allChildren = source.GetComponentsInChildren<Transform>();
        GameObject child = null;
        foreach (Transform transChild in allChildren)
        {
            if (transChild.name == strName)
            {
                child = transChild.gameObject;
                break;
            }
        }                  
        return child;
    }
}
