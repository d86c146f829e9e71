/*
 * Show-answer panel for four free-text labels: Start and OnButtonReset hide answerObject and clear
 * the labels, and OnButtonReveal shows it and disables reveal until the next reset. No answer
 * checking is done.
 */
using UnityEngine;

public class Activity_0604_CheckAnswer_write : MonoBehaviour {
	public UIButton revealButton;
	public UIButton resetButton;
	public GameObject answerObject;

	public UILabel input1;
	public UILabel input2;
	public UILabel input3;
	public UILabel input4;
	
	
	void Start () {
		answerObject.SetActive(false);
		input1.text=string.Empty;
		input2.text=string.Empty;
		input3.text=string.Empty;
		input4.text=string.Empty;
	}
	
	public void OnButtonReveal(){
		answerObject.SetActive(true);
		revealButton.isEnabled = false;
	}

	
	public void OnButtonReset(){
		revealButton.isEnabled = true;		
		answerObject.SetActive(false);
		input1.text = string.Empty;
		input2.text = string.Empty;
		input3.text = string.Empty;
		input4.text = string.Empty;
	}
}
