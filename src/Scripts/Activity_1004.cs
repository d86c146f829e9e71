/*
 * Keeps OnScreenDrawing off from Start. OnStartDrawing wipes the canvas and enables drawing, and
 * OnClearDrawing wipes it and disables drawing.
 */
using UnityEngine;

public class Activity_1004 : MonoBehaviour {
	public OnScreenDrawing drawing;
	
	void Awake(){

		if(enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;//自動動畫
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;//動畫速度
		}
	}
	
	void Start () {
		
		drawing.enabled = false;
	}

	//開始畫線
	public void OnStartDrawing(){
		drawing.AllClear ();
		drawing.enabled = true;
		
	}
	
	public void OnClearDrawing(){
		drawing.AllClear();
		drawing.enabled = false;

	}
}
