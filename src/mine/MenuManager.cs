/*
 * Main menu buttons: the student book loads scene "2_Main"; the workbook button only logs.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	public void OnButtonStudentBook() {
        Application.LoadLevel("2_Main");
	}
	
	public void OnButtonWorkBook() {
		Debug.Log("OnButtonWorkBook");
	}
}
