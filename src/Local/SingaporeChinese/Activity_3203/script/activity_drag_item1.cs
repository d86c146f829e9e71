/*
 * Runs a three-choice question. Each answer button stores the choice under the keys
 * activity_0202_01 to _03 and sets checkNumber. CheckMark gives the correct option the
 * activity_answer_right sprite, and CheckWrongMark shows the wrong-answer marker for the chosen
 * option. AllClear resets the markers, sprites and toggles, and OnButtonSound plays
 * audioclipQuestion.
 */
using UnityEngine;

public class activity_drag_item1 : MonoBehaviour
{
    public int itemNumber;
	public AudioClip audioclipQuestion;
	private AudioSource audio;
	public GameObject answerWrongSprite1;
	public GameObject answerWrongSprite2;
    public GameObject answerWrongSprite3;
    public UISprite checkAnswer1;
    public UISprite checkAnswer2;
    public UISprite checkAnswer3;
    public UIToggle button1;
    public UIToggle button2;
    public UIToggle button3;
 
    /// <summary>
    /// checkNumber is 0 until an answer button is pressed, and CheckWrongMark shows nothing for 0.
    /// </summary>
    public int checkNumber;
    void Start()
    {
		// Unlike the drag items, this looks only on this object, not on its parents.
		audio = GetComponent<AudioSource>();
    answerWrongSprite1.SetActive(false);
        answerWrongSprite2.SetActive(false);
		answerWrongSprite3.SetActive(false);

    }
	public void OnButtonSound()
	{
	    audio.clip =audioclipQuestion;
	    audio.Play();
	}

    public void OnButtonAnswer1()
    {
        PlayerPrefs.SetString("activity_0202_01", "true");
        PlayerPrefs.SetString("activity_0202_02", "fasle");
        PlayerPrefs.SetString("activity_0202_03", "false");
     checkNumber = 1;
     
    }
    public void OnButtonAnswer2()
    {
        PlayerPrefs.SetString("activity_0202_01", "false");
        PlayerPrefs.SetString("activity_0202_02", "true");
        PlayerPrefs.SetString("activity_0202_03", "false");
        checkNumber = 2;
    

    }
    public void OnButtonAnswer3()
    {
        PlayerPrefs.SetString("activity_0202_01", "false");
        PlayerPrefs.SetString("activity_0202_02", "false");
        PlayerPrefs.SetString("activity_0202_03", "true");
        checkNumber = 3;
    

    }

    /// <summary>
    /// A value outside 1 to 3 changes nothing. Earlier marks are not cleared here; AllClear puts
    /// button_bg back.
    /// </summary>
    public void CheckMark(int correct)
    {
      
        switch (correct)
        {
            case 1:

                checkAnswer1.spriteName = "activity_answer_right";
                break;

            case 2:
                checkAnswer2.spriteName = "activity_answer_right";
                break;

            case 3:
                checkAnswer3.spriteName = "activity_answer_right";
            
                break;
        }
    }


	/// <summary>
	/// Shows the marker for the chosen option. checkNumber is not compared with any correct answer
	/// here.
	/// </summary>
	public void CheckWrongMark()
	{
       


       
		switch (checkNumber)
		{

        case 1:
            
			answerWrongSprite1.SetActive(true);
			break;
         
        case 2:
            
			answerWrongSprite2.SetActive(true);
			break;

        case 3:

			answerWrongSprite3.SetActive(true);
            
			break;
		}
	}
    /// <summary>
    /// checkNumber and the stored PlayerPrefs strings are left as they are. Calling CheckWrongMark
    /// right after AllClear shows the last choice's marker again.
    /// </summary>
    public void AllClear()
    {
        answerWrongSprite1.SetActive(false);
        answerWrongSprite2.SetActive(false);
        answerWrongSprite3.SetActive(false);
        checkAnswer1.spriteName = "button_bg";
        checkAnswer2.spriteName = "button_bg";
        checkAnswer3.spriteName = "button_bg";
        button1.value = false;
        button2.value = false;
        button3.value = false;   
    }

}
