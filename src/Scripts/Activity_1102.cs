/*
 * Hides showAnswer from Start on, and shows or hides it when ShowAnswer or HideAnswer is called.
 */
using UnityEngine;

public class Activity_1102 : MonoBehaviour {

	public GameObject showAnswer;
	
	void Awake(){
		if(enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;//自動動畫
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;//動畫速度
		}
	}
	
	void Start () {

		showAnswer.SetActive(false);
	}
	
	public void ShowAnswer(){

		showAnswer.SetActive(true);
	}
	
	public void HideAnswer(){

		showAnswer.SetActive(false);
	}

}
