/*
 * Handles an item dropped on a target slot. When the item's itemNumber equals this zone's, a copy
 * of droppedItemPrefab is placed under the zone, the dragged object is removed, rightAudio plays
 * and a persistent isItem flag is stored. Once the flags for items 1 to 3 all read 1, the submit
 * button of the parent Activity_2901 is enabled.
 */
using UnityEngine;

public class activity_2901_drop_zone : MonoBehaviour {
    public GameObject droppedItemPrefab;
    private AudioSource audio;
    public AudioClip rightAudio ;
        public int itemNumber;

    void Start() {
        audio = GetComponentInParent<AudioSource>();
    }
    /// <summary>
    /// The dropped object must carry activity_drag_item. If its number does not match, neither
    /// object changes.
    /// </summary>
    public void OnDrop(GameObject dropped) {
        activity_drag_item ai = dropped.GetComponent<activity_drag_item>();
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
                                   case 3:
                                   PlayerPrefs.SetInt("isItem3" ,1);
                                    break;
                            }
                            // GetInt returns 0 for a key that was never set. After placing only
                            // items 1 and 3, the values read 1, 0, 1 and the button stays off.
                            int answer1 = PlayerPrefs.GetInt("isItem1" );
                        int answer2 = PlayerPrefs.GetInt("isItem2" );
                        int answer3 = PlayerPrefs.GetInt("isItem3" );
            if( answer1==1&&answer2==1&&answer3==1){
              Activity_2901  ac= GetComponentInParent<Activity_2901>();
                      ac.submitButton.isEnabled =true;
            }

           
            }
           

        }
        }
