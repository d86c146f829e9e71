/*
 * Holds five toggle objects and gives each one a public method that switches that object's
 * UIButton normal sprite to correct_image_green.
 */
using UnityEngine;

public class Activity_ToggleDisappear : MonoBehaviour {

	public GameObject toggle1;
	public GameObject toggle2;
	public GameObject toggle3;
	public GameObject toggle4;
	public GameObject toggle5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only normalSprite changes; nothing in this class sets it back, so the green sprite stays
	/// until something else replaces it.
	/// </summary>
	public void ToggleButtonAppear1()
	{
		UIButton _button1 = toggle1.GetComponent<UIButton>();
		_button1.normalSprite = "correct_image_green";
	}

	public void ToggleButtonAppear2()
	{
		UIButton _button2 = toggle2.GetComponent<UIButton>();
		_button2.normalSprite = "correct_image_green";
	}

	public void ToggleButtonAppear3()
	{
		UIButton _button3 = toggle3.GetComponent<UIButton>();
		_button3.normalSprite = "correct_image_green";
	}

	public void ToggleButtonAppear4()
	{
		UIButton _button4 = toggle4.GetComponent<UIButton>();
		_button4.normalSprite = "correct_image_green";
	}

	public void ToggleButtonAppear5()
	{
		UIButton _button5 = toggle5.GetComponent<UIButton>();
		_button5.normalSprite = "correct_image_green";
	}

}
