/*
 * Controls an on-screen drawing component: it starts disabled, OnStartDrawing clears it and turns
 * it on, and OnClearDrawing clears it and turns it off.
 */
using UnityEngine;

public class Activity_2904 : MonoBehaviour
{	
	public OnScreenDrawing drawing;

	void Awake()                                                                          
	{
		if(this.enabled)
		{
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false; // FALSE = USE NAME FOR IN/OUT
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;			// SPEED MULTIPLIER
		}

	}	
		
	void  Start ()
	{
		drawing.enabled = false;

	}	
	
	public void OnStartDrawing()
	{
		drawing.AllClear();
		drawing.enabled = true;
	}	
	
	public void OnClearDrawing()
	{
		drawing.AllClear();
		drawing.enabled = false;
	}	
}
