/*
 * Switches an OnScreenDrawing component on and off, clearing it each time, after setting GUI
 * animation options when this component starts enabled.
 */
using UnityEngine;

public class Activity_1404 : MonoBehaviour {
	public OnScreenDrawing drawing;

	void Awake () {
		if(enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5;
		}
	}

	void Start () {
		drawing.enabled = false;
	}
	
	public void OnStartDrawing() {
		drawing.AllClear();
		drawing.enabled = true;
	}
	
	public void OnClearDrawing() {
		drawing.AllClear();
		drawing.enabled = false;
	}

}
