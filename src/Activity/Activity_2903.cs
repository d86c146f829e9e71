/*
 * A matching activity with two parts. Three left dots (button1–3) are joined by lines to three
 * right dots (button1_1–3_1), and three item prefabs move between a grid and three zones. Clicking
 * a left dot stores its index under PlayerPrefs "num", starts a short line and turns the dot blue.
 * The next right-dot click ends that line there, locks both dots and counts one connection. Only
 * the pairs 1→1_1, 2→2_1 and 3→3_1 set their isCorrect flag, and submit turns on after three
 * connections. The PlayerPrefs keys isItem1–3 hold 1 when the matching zone has an item that reset
 * must move back to the grid.
 */
using UnityEngine;
using System.Collections;

public class Activity_2903 : MonoBehaviour
{	
	public AudioClip audioclip_01;
	public AudioClip audioclip_02;
	public AudioClip audioclip_03;

	public AudioClip wrongSound;
	public AudioClip correctSound;
	private AudioSource audio;

	
	public GameObject activityGrid;
	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject SuccessImage;

	/// <summary>
	/// True after OnButtonReveal has placed all items in their zones; it makes OnButtonReset
	/// rebuild the whole grid.
	/// </summary>
	private bool isReveal;
	public UIButton revealButton;
	public UIButton resetButton;
	public UIButton submitButton;

	/// <summary>
	/// line1–3 are drawn by the player from left dots, and line5–7 draw the revealed correct pairs.
	/// </summary>
	public LineRenderer line1;
	public LineRenderer line2;
	public LineRenderer line3;
	public LineRenderer line5;
	public LineRenderer line6;
	public LineRenderer line7;

	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	public UIButton button1_1;
	public UIButton button2_1;
	public UIButton button3_1;

	private bool isCorrect1;
	private bool isCorrect2;
	private bool isCorrect3;

	/// <summary>
	/// Set only by OnButton1–3, each of which writes "num" first. It lets exactly one right-dot
	/// click follow each left-dot selection.
	/// </summary>
	private bool isCanTouch;
	/// <summary>
	/// isButton1–3 mark left dots that are already connected, so the left-dot handlers leave their
	/// sprites as they are.
	/// </summary>
	private bool isButton1;
	private bool isButton2;
	private bool isButton3;

	/// <summary>
	/// Counts connections made since the last reset; submit turns on when it reaches 3.
	/// </summary>
	private int answerCount;
	
	void Awake()                                                                          
	{
		if(this.enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false; // FALSE = USE NAME FOR IN/OUT
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;			// SPEED MULTIPLIER
		}

		SuccessImage.SetActive(false);
	}	
		
	void  Start ()
	{
		audio = GetComponent<AudioSource>();

		submitButton.isEnabled = false;

		// The item flags start at 0 each run, so reset never tries to move back an item that is
		// not in a zone.
		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
	}	

	public void OnButtonSound1()
	{
		audio.clip = audioclip_01;
		audio.Play();
	}		
	public void OnButtonSound2()
	{
		audio.clip = audioclip_02;
		audio.Play();
	}	
	public void OnButtonSound3()
	{
		audio.clip = audioclip_03;
		audio.Play();
	}

	public void  OnButtonReset ()
	{
		// After a reveal, each zone holds the one item that reveal added, so child 0 of every zone
		// is destroyed and all three prefabs go back to the grid.
		if(isReveal == true)
		{
			isReveal = false;
			revealButton.enabled =true;
			
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);

			NGUITools.AddChild(activityGrid,itemprefab1);
			NGUITools.AddChild(activityGrid,itemprefab2);
			NGUITools.AddChild(activityGrid,itemprefab3);
			
			// Reposition lays out the grid again after children were added.
			activityGrid.GetComponent<UIGrid>().Reposition();

			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);;
		}
		else
		{   
			// Otherwise an item is moved back only where its flag is 1. Example: isItem2 = 1 and
			// the others 0 puts only itemprefab2 back in the grid and removes zone2's child.
			int num1 = PlayerPrefs.GetInt("isItem1"); 
			int num2 = PlayerPrefs.GetInt("isItem2");
			int num3 = PlayerPrefs.GetInt("isItem3");

			if(num1 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}
			if(num2 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
			if(num3 == 1)
			{
				NGUITools.AddChild(activityGrid,itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}
			
			activityGrid.GetComponent<UIGrid>().Reposition();
		
			PlayerPrefs.SetInt("isItem1",0);
			PlayerPrefs.SetInt("isItem2",0);
			PlayerPrefs.SetInt("isItem3",0);
		}
		
			
		isCanTouch = false;

		isCorrect1 = false;
		isCorrect2 = false;
		isCorrect3 = false;
		
		isButton1 = false;
		button1.normalSprite = "dot";
		button1.hoverSprite = "dot";
		button1.pressedSprite = "dot";	
		
		button1_1.normalSprite = "dot";
		button1_1.hoverSprite = "dot";
		button1_1.pressedSprite = "dot";	
		
		isButton2 = false;
		button2.normalSprite = "dot";
		button2.hoverSprite = "dot";
		button2.pressedSprite = "dot";
		
		button2_1.normalSprite = "dot";
		button2_1.hoverSprite = "dot";
		button2_1.pressedSprite = "dot";

		isButton3 = false;
		button3.normalSprite = "dot";
		button3.hoverSprite = "dot";
		button3.pressedSprite = "dot";
		
		button3_1.normalSprite = "dot";
		button3_1.hoverSprite = "dot";
		button3_1.pressedSprite = "dot";

		button1.enabled = true;
		button2.enabled = true;
		button3.enabled = true;
		button1_1.enabled = true;
		button2_1.enabled = true;
		button3_1.enabled = true;
		
		
		
		// Both ends of each line are set to its left dot's position, so every line has zero length
		// and shows nothing. All line points use z -10.
		line1.SetPosition(0, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line1.SetPosition(1, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line2.SetPosition(0, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line2.SetPosition(1, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));	
		line3.SetPosition(0, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
		line3.SetPosition(1, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
		
		line5.SetPosition(0, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line5.SetPosition(1, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line6.SetPosition(0, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line6.SetPosition(1, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));	
		line7.SetPosition(0, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
		line7.SetPosition(1, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
				
		submitButton.isEnabled = false;
		
		answerCount = 0;
	}	
	
	/// <summary>
	/// Reset is called first while isReveal is still false, so its else branch returns any placed
	/// items before reveal fills all three zones.
	/// </summary>
	public void  OnButtonReveal ()
	{
		if(isReveal ==false)
		{
			OnButtonReset();

			isReveal = true;
			revealButton.enabled =false;
			
			PlayerPrefs.SetInt("isItem1",1);
			PlayerPrefs.SetInt("isItem2",1);
			PlayerPrefs.SetInt("isItem3",1);

			NGUITools.AddChild(zone1,itemprefab1);
			NGUITools.AddChild(zone2,itemprefab2);
			NGUITools.AddChild(zone3,itemprefab3);
			
			// The loop ends only if NGUITools.Destroy detaches each child from the grid's
			// transform at once; otherwise childCount would not drop.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount >0)
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
		
		
		// These answer lines are drawn outside the if, so a second reveal press redraws them
		// without resetting the activity.
		line5.SetPosition(0, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		line5.SetPosition(1, new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
		line6.SetPosition(0, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line6.SetPosition(1, new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));	
		line7.SetPosition(0, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
		line7.SetPosition(1, new Vector3(button3_1.transform.position.x,button3_1.transform.position.y,-10));

		
		button1.normalSprite = "dot_red";
		button1.hoverSprite = "dot_red";
		button1.pressedSprite = "dot_red";		
		
		button1_1.normalSprite = "dot_red";
		button1_1.hoverSprite = "dot_red";
		button1_1.pressedSprite = "dot_red";		

		button2.normalSprite = "dot_red";
		button2.hoverSprite = "dot_red";
		button2.pressedSprite = "dot_red";

		button2_1.normalSprite = "dot_red";
		button2_1.hoverSprite = "dot_red";
		button2_1.pressedSprite = "dot_red";	

		button3.normalSprite = "dot_red";
		button3.hoverSprite = "dot_red";
		button3.pressedSprite = "dot_red";	

		button3_1.normalSprite = "dot_red";
		button3_1.hoverSprite = "dot_red";
		button3_1.pressedSprite = "dot_red";		
		
		// Only the left dots are disabled. The right dots stay enabled, but isCanTouch is false
		// after the reset, so clicking them returns at once.
		button1.enabled = false;
		button2.enabled = false;
		button3.enabled = false;
		
		submitButton.isEnabled = false;
	}	
		
	public void  OnButtonSubmit ()
	{
		// Submit is turned off before the result coroutine starts and stays off until the next
		// reset and three new connections.
		submitButton.isEnabled = false;
		
		if(isCorrect1 == true && isCorrect2 == true && isCorrect3 == true)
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

	public void OnButton1()
	{
		isCanTouch = true;

		PlayerPrefs.SetInt("num",1);
		
		line1.SetPosition(0, new Vector3(button1.transform.position.x,button1.transform.position.y,-10));
		// The end point sits 0.02 above the start, so a short stub is visible until a right dot
		// moves the end point to itself.
		line1.SetPosition(1, new Vector3(button1.transform.position.x,button1.transform.position.y+0.02f,-10));

		Debug.Log("OnButton1 ");
		
		// Only unconnected dots are changed: the chosen one turns blue and the other free ones go
		// back to plain.
		if(!isButton1)
		{
			button1.normalSprite = "dot_blue";
			button1.hoverSprite = "dot_blue";
			button1.pressedSprite = "dot_blue";
		}
		if(!isButton2)
		{
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
		if(!isButton3)
		{
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}	
	}	
	
	public void OnButton2()
	{
		isCanTouch = true;

		// Pressing a different left dot before a right dot just overwrites "num", so the last
		// selection is the one that gets connected.
		PlayerPrefs.SetInt("num",2);
		line2.SetPosition(0, new Vector3(button2.transform.position.x,button2.transform.position.y,-10));
		line2.SetPosition(1, new Vector3(button2.transform.position.x,button2.transform.position.y+0.02f,-10));

		if(!isButton1)
		{
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		if(!isButton2)
		{
			button2.normalSprite = "dot_blue";
			button2.hoverSprite = "dot_blue";
			button2.pressedSprite = "dot_blue";
		}
		if(!isButton3)
		{
			button3.normalSprite = "dot";
			button3.hoverSprite = "dot";
			button3.pressedSprite = "dot";
		}	

	}	
	
	public void OnButton3()
	{
		isCanTouch = true;

		PlayerPrefs.SetInt("num",3);
		line3.SetPosition(0, new Vector3(button3.transform.position.x,button3.transform.position.y,-10));
		line3.SetPosition(1, new Vector3(button3.transform.position.x,button3.transform.position.y+0.02f,-10));

		if(!isButton1)
		{
			button1.normalSprite = "dot";
			button1.hoverSprite = "dot";
			button1.pressedSprite = "dot";
		}
		if(!isButton2)
		{
			button2.normalSprite = "dot";
			button2.hoverSprite = "dot";
			button2.pressedSprite = "dot";
		}
		if(!isButton3)
		{
			button3.normalSprite = "dot_blue";
			button3.hoverSprite = "dot_blue";
			button3.pressedSprite = "dot_blue";
		}	
	}

	public void OnButton1_1()
	{
		// The guard needs a left-dot selection first; isCanTouch is cleared below, so every
		// connection needs a new selection.
		if(!isCanTouch){return;}
		
		button1_1.enabled = false;
		
		button1_1.normalSprite = "dot_blue";
		button1_1.hoverSprite = "dot_blue";
		button1_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		// Each right dot disables itself and needs a fresh selection, so three connections bring
		// answerCount to 3.
		answerCount++;

		if(answerCount == 3)
		{
			submitButton.isEnabled = true;
		}

		int num = PlayerPrefs.GetInt("num");	

		// Example: when num is 2, line2 ends at button1_1, isCorrect1 becomes false and button2 is
		// locked; only num 1 sets isCorrect1 to true.
		switch(num)
		{
			case 1:
				line1.SetPosition(1, new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
				isCorrect1 = true;
				isButton1 = true;
				button1.enabled = false;
				break;	
				
			case 2:
				line2.SetPosition(1, new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
				isCorrect1 = false;
				isButton2 = true;
				button2.enabled = false;
				break;	
				
			case 3:
				line3.SetPosition(1, new Vector3(button1_1.transform.position.x,button1_1.transform.position.y,-10));
				isCorrect1 = false;
				isButton3 = true;
				button3.enabled = false;
				break;	
		}	
		Debug.Log("OnButton1_1  +  "+num+" num   =>  "+isCorrect1+ " "+isCorrect2+"  "+isCorrect3);
	}

	public void OnButton2_1()
	{
		if(!isCanTouch){return;}
		
		button2_1.enabled = false;
		
		button2_1.normalSprite = "dot_blue";
		button2_1.hoverSprite = "dot_blue";
		button2_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		answerCount++;

		if(answerCount == 3)
		{
			submitButton.isEnabled = true;
		}

		int num = PlayerPrefs.GetInt("num");	

		// Only num 2 makes this right dot correct; num 1 or 3 draws the line but leaves isCorrect2
		// false.
		switch(num)
		{
			case 1:
				line1.SetPosition(1, new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));
				isCorrect2 = false;
				isButton1 = true;
				button1.enabled = false;
				break;	
				
			case 2:
				line2.SetPosition(1, new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));
				isCorrect2 = true;
				isButton2 = true;
				button2.enabled = false;
				break;	
				
			case 3:
				line3.SetPosition(1, new Vector3(button2_1.transform.position.x,button2_1.transform.position.y,-10));
				isCorrect2 = false;
				isButton3 = true;
				button3.enabled = false;
				break;	
		}	
		Debug.Log("OnButton2_1  + "+isCorrect1+ " "+isCorrect2+"  "+isCorrect3);
	}

	public void OnButton3_1()
	{
		if(!isCanTouch){return;}
		
		button3_1.enabled = false;

		button3_1.normalSprite = "dot_blue";
		button3_1.hoverSprite = "dot_blue";
		button3_1.pressedSprite = "dot_blue";

		isCanTouch = false;

		answerCount++;

		if(answerCount == 3)
		{
			submitButton.isEnabled = true;
		}
	
		int num = PlayerPrefs.GetInt("num");	
		
		
		// Only num 3 makes this right dot correct; num 1 or 2 still locks that left dot.
		switch(num)
		{
			case 1:
				line1.SetPosition(1, new Vector3(button3_1.transform.position.x,button3_1.transform.position.y,-10));
				isCorrect3 = false;
				isButton1 = true;
				button1.enabled = false;
				break;	
				
			case 2:
				line2.SetPosition(1, new Vector3(button3_1.transform.position.x,button3_1.transform.position.y,-10));
				isCorrect3 = false;
				isButton2 = true;
				button2.enabled = false;
				break;	
				
			case 3:
				line3.SetPosition(1, new Vector3(button3_1.transform.position.x,button3_1.transform.position.y,-10));
				isCorrect3 = true;
				isButton3 = true;
				button3.enabled = false;
				break;	
		}	
		Debug.Log("OnButton3_1  + "+isCorrect1+ " "+isCorrect2+"  "+isCorrect3);
	}

	
	IEnumerator CorrectSuccess() 
	{	
		// The same SuccessImage object is used for both results by changing its sprite name before
		// showing it.
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);	
			
		audio.clip = correctSound;
		audio.Play();
		
		StartCoroutine(ExitSuccessImage());
	}	
	/// <summary>
	/// After 3 s the image is hidden again, so the popup lasts about 3.5 s from submit.
	/// </summary>
	IEnumerator ExitSuccessImage ()
	{
		yield return new WaitForSeconds(3);
		
		SuccessImage.SetActive(false);
	}		
	IEnumerator Incorrect() 
	{	
		SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";
		SuccessImage.SetActive(true);
		yield return new WaitForSeconds(0.5f);	
		
		audio.clip = wrongSound;
		audio.Play();
		
		StartCoroutine(ExitFailImage());
	}	
	IEnumerator ExitFailImage ()
	{
		yield return new WaitForSeconds(3);
		
		SuccessImage.SetActive(false);
	}	

}
