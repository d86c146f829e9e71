/*
 * Drives a draggable answer item through NGUI press and release. While the item is held, its own
 * collider is off, its sprite depth is raised, and the colliders of buttons named ButtonAudio1–10
 * and ButtonSound1–10 are disabled. On release those colliders come back, the depth drops and
 * wrongAudio plays.
 */
using UnityEngine;


public class activity_drag_item : MonoBehaviour
{
    private AudioSource audio;
    public AudioClip wrongAudio ;
    public int itemNumber;
    void Start()
    {
         audio = GetComponentInParent<AudioSource>();
    }


    void Update()
    {

    }

    void OnPress(bool pressed)
    {
        // With its own collider off while held, the item does not block the hit test for whatever
        // lies under the pointer.
        GetComponent<Collider>().enabled = !pressed;   
       
        string[] AudioButtonObj = new string[10];
        GameObject[] audiobutton = new GameObject[10];
        string[] SoundButtonObj = new string[10];
        GameObject[] soundbutton = new GameObject[10];
        // GameObject.Find returns only active objects, so hidden or absent buttons come back null
        // and are skipped. Any button that is found needs a BoxCollider.
        for (int i = 0; i < 10; i++)
        {
            AudioButtonObj[i] = "ButtonAudio" + (i + 1);
            audiobutton[i] = GameObject.Find(AudioButtonObj[i]);
            if (audiobutton[i] != null)
            {
                audiobutton[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
        for (int i = 0; i < 10; i++)
        {
            SoundButtonObj[i] = "ButtonSound" + (i + 1);
            soundbutton[i] = GameObject.Find(SoundButtonObj[i]);
            if (soundbutton[i] != null)
            {
                soundbutton[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
        // Depth 97 draws the held sprite above the others; 10 restores it on release.
        GetComponent<UISprite>().depth=97;
        if (!pressed)
        {
            for (int i = 0; i < 10; i++)
            {
                if (audiobutton[i] != null)
                {
                    audiobutton[i].GetComponent<BoxCollider>().enabled = true;
                }
            }


            for (int i = 0; i < 10; i++)
            {
                if (soundbutton[i] != null)
                {
                    soundbutton[i].GetComponent<BoxCollider>().enabled = true;
                }
            }
            GetComponent<UISprite>().depth=10;

            UIGrid temp = NGUITools.FindInParents<UIGrid>(gameObject);
            // Every release plays wrongAudio. This method does not look at where the item landed.
            audio. clip = wrongAudio;
                   
                audio. Play();

           
            
        }
    }
}
