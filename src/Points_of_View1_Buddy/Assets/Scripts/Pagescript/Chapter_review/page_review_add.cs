using UnityEngine;

public class page_review_add : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Stored in PlayerPrefs, so the value stays 1 until other code changes it.
		PlayerPrefs.SetInt ("isReview", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
