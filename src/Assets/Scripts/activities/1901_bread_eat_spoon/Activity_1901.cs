/*
 * On start, disables the submit button and zeroes the PlayerPrefs flags isItem1 to isItem3.
 */
using UnityEngine;

public class Activity_1901 : MonoBehaviour {

	public UIButton submitButton;

	// Use this for initialization
	void Start () {
		submitButton.isEnabled = false;

		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
	}
}
