/*
 * On start, disables the submit button and resets the six PlayerPrefs flags isItem1 to isItem6 to
 * zero.
 */
using UnityEngine;

public class Activity_1802 : MonoBehaviour {

	public UIButton submitButton;

	// Use this for initialization
	void Start () {
		submitButton.isEnabled = false;

		PlayerPrefs.SetInt("isItem1",0);
		PlayerPrefs.SetInt("isItem2",0);
		PlayerPrefs.SetInt("isItem3",0);
		PlayerPrefs.SetInt("isItem4",0);
		PlayerPrefs.SetInt("isItem5",0);
		PlayerPrefs.SetInt("isItem6",0);
	}
}
