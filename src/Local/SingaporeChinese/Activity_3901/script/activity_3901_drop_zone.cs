/*
 * Handles drops on one of two target slots. A match on itemNumber adds a droppedItemPrefab child,
 * destroys the dragged object, plays rightAudio and sets isItem1 or isItem2. When both read 1, the
 * submit button of the parent Activity_3901 is enabled.
 */
using UnityEngine;

public class activity_3901_drop_zone : MonoBehaviour {
    public GameObject droppedItemPrefab;
    private AudioSource audio;
    public AudioClip rightAudio ;
        public int itemNumber;

    void Start() {
        audio = GetComponentInParent<AudioSource>();
    }
    public void OnDrop(GameObject dropped) {
        activity_drag_item ai = dropped.GetComponent<activity_drag_item>();
        // The dropped object must carry activity_drag_item. A wrong number does nothing.
        if(ai.itemNumber ==itemNumber ){
           
            GameObject child = NGUITools.AddChild(gameObject ,droppedItemPrefab );
           Destroy(dropped);
            audio. clip = rightAudio;
                   
                audio. Play();
                        
                        switch(itemNumber){
                                case 1:
                               PlayerPrefs.SetInt("isItem1" ,1);
                                 break;
                                    case 2:
                                    PlayerPrefs.SetInt("isItem2",1 );
                                    break;
                               
                            }
                            // Unset keys read 0. These persistent keys share names with the other
                            // drop zones.
                            int answer1 = PlayerPrefs.GetInt("isItem1" );
                        int answer2 = PlayerPrefs.GetInt("isItem2" );
                        
            if( answer1==1&&answer2==1){
              Activity_3901  ac= GetComponentInParent<Activity_3901>();
                      ac.submitButton.isEnabled =true;

            }
           
            }
           

        }
        }
