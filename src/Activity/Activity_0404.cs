using UnityEngine;

public class Activity_0404 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
			
	}

	public void OnQuit()
	{
		// Shows the cursor again; it stays visible until something else hides it.
		Cursor.visible = true;
	}
}
