/*
 * Handles NGUI press and release for a draggable item. Its collider is off while held, and each
 * release plays wrongAudio on the AudioSource found by searching up from this object.
 */
using UnityEngine;


public class activity_drag_item_number : MonoBehaviour
{
    private AudioSource audio;
    public AudioClip wrongAudio ;
    public int itemNumber;
    public int itemAddNumber;
    void Start()
    {
         audio = GetComponentInParent<AudioSource>();
    }


    void Update()
    {

    }

  

    void OnPress(bool pressed)
    {
        GetComponent<Collider>().enabled = !pressed;
        if (!pressed)
        {
            Collider col = UICamera.lastHit.collider;
            UIGrid temp = NGUITools.FindInParents<UIGrid>(gameObject);
            audio. clip = wrongAudio;
                   
                audio. Play();

           
            
        }
    }

 
  
}
