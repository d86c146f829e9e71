/*
 * Runs a six-item drag-and-drop activity in which six prefab items start in a grid and each must
 * be placed on its matching zone. Placement state lives in six PlayerPrefs integer flags, isItem1
 * to isItem6. The drop zone script sets a flag to 1 on a correct drop, and this class clears the
 * flags to 0. Submit becomes usable only once all six flags are 1. Start resets the flags and
 * wires the three buttons, Reveal fills every zone and empties the grid, Reset returns placed
 * items to the grid, and Submit plays the success feedback and clears the zones.
 */
using UnityEngine;

public class Activity_DragAndDrop_6 : MonoBehaviour {

	private AudioClip rightAudio;
	private AudioSource audio;

	private GameObject correctImage;
	private GameObject activityGrid;

	public GameObject itemprefab1;
	public GameObject itemprefab2;
	public GameObject itemprefab3;
	public GameObject itemprefab4;
	public GameObject itemprefab5;
	public GameObject itemprefab6;

	public GameObject zone1;
	public GameObject zone2;
	public GameObject zone3;
	public GameObject zone4;
	public GameObject zone5;
	public GameObject zone6;

	/// <summary>
	/// True after Reveal has filled every zone; it decides which branch Reset takes, and only Reset
	/// clears it.
	/// </summary>
	private bool isReveal;
	private UIButton revealButton;
	private UIButton resetButton;
	public UIButton submitButton;

	void Start () {
		audio = GetComponent<AudioSource>();

		// This disables the inspector-assigned button before the field is reassigned below to the
		// object named ButtonSubmit.
		submitButton.isEnabled = false;

		// PlayerPrefs values persist between sessions, so the flags are zeroed here so that a new
		// run starts with every zone counted as empty.
		PlayerPrefs.SetInt("isItem1", 0);
		PlayerPrefs.SetInt("isItem2", 0);
		PlayerPrefs.SetInt("isItem3", 0);
		PlayerPrefs.SetInt("isItem4", 0);
		PlayerPrefs.SetInt("isItem5", 0);
		PlayerPrefs.SetInt("isItem6", 0);

		rightAudio = Resources.Load("common/sound/correctSound") as AudioClip;

		activityGrid = GameObject.Find("Grid");

		correctImage = GameObject.Find ("SucessImage");
		correctImage.SetActive(false);
		GameObject objectReveal = GameObject.Find("ButtonReveal");
		revealButton = objectReveal.GetComponent<UIButton>();
		// NGUI resolves the handler from its method name string on this component, so renaming
		// OnButtonReveal, OnButtonSubmit or OnButtonReset breaks these bindings without a compile
		// error.
		EventDelegate EventDele = new EventDelegate(this.gameObject.GetComponent<Activity_DragAndDrop_6>(), "OnButtonReveal");
		EventDelegate.Add( revealButton.onClick , EventDele);

		GameObject objectSubmit = GameObject.Find("ButtonSubmit");
		submitButton = objectSubmit.GetComponent<UIButton>();
		EventDelegate EventDele2 = new EventDelegate(this.gameObject.GetComponent<Activity_DragAndDrop_6>(), "OnButtonSubmit");
		EventDelegate.Add( submitButton.onClick , EventDele2);

		GameObject objectReset = GameObject.Find("ButtonReset");
		resetButton = objectReset.GetComponent<UIButton>();
		EventDelegate EventDele3 = new EventDelegate(this.gameObject.GetComponent<Activity_DragAndDrop_6>(), "OnButtonReset");
		EventDelegate.Add( resetButton.onClick , EventDele3);
	}

	/// <summary>
	/// Moves placed items back into the grid, using isReveal to choose how. After Reveal every zone
	/// holds a copy, so all six are destroyed and six fresh grid items are spawned. Otherwise only
	/// zones whose flag is 1 are emptied, each getting a fresh grid item. Example: with items 2 and
	/// 5 placed, two grid items are added and zones 2 and 5 are cleared.
	/// </summary>
	public void OnButtonReset()
	{
		if (isReveal == true) {
			isReveal = false;
			revealButton.isEnabled = true;

			// Each zone's placed copy is expected as child 0, which Reveal provides by adding
			// exactly one copy per zone.
			NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);

			NGUITools.AddChild(activityGrid,  itemprefab1);
			NGUITools.AddChild(activityGrid,  itemprefab2);
			NGUITools.AddChild(activityGrid,  itemprefab3);
			NGUITools.AddChild(activityGrid,  itemprefab4);
			NGUITools.AddChild(activityGrid,  itemprefab5);
			NGUITools.AddChild(activityGrid,  itemprefab6);
			// Reposition lays out the newly added children in the grid.
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		} 
		else {
			int item1 = PlayerPrefs.GetInt("isItem1");
			int item2 = PlayerPrefs.GetInt("isItem2");
			int item3 = PlayerPrefs.GetInt("isItem3");
			int item4 = PlayerPrefs.GetInt("isItem4");
			int item5 = PlayerPrefs.GetInt("isItem5");
			int item6 = PlayerPrefs.GetInt("isItem6");

			// A flag of 1 means the drop zone spawned a copy into that zone, so there is a child 0
			// to destroy.
			if(item1 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab1);
				NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
			}

			if(item2 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab2);
				NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
			}
				
			if(item3 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab3);
				NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
			}

			if(item4 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab4);
				NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
			}

			if(item5 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab5);
				NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
			}

			if(item6 == 1)
			{
				NGUITools.AddChild(activityGrid,  itemprefab6);
				NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
			}
			activityGrid.GetComponent<UIGrid>().Reposition();
			PlayerPrefs.SetInt("isItem1", 0);
			PlayerPrefs.SetInt("isItem2", 0);
			PlayerPrefs.SetInt("isItem3", 0);
			PlayerPrefs.SetInt("isItem4", 0);
			PlayerPrefs.SetInt("isItem5", 0);
			PlayerPrefs.SetInt("isItem6", 0);
		}
		// Both branches leave every flag at 0, so submit waits for six new correct drops.
		submitButton.isEnabled = false;
	}

	/// <summary>
	/// Does nothing once revealed. Reset runs first while isReveal is still false, so it takes the
	/// partial branch and returns any placed items before the zones are filled.
	/// </summary>
	public void OnButtonReveal()
	{
		if (isReveal == false) {
			OnButtonReset ();
			isReveal = true;
			revealButton.isEnabled = false;
			PlayerPrefs.SetInt("isItem1", 1);
			PlayerPrefs.SetInt("isItem2", 1);
			PlayerPrefs.SetInt("isItem3", 1);
			PlayerPrefs.SetInt("isItem4", 1);
			PlayerPrefs.SetInt("isItem5", 1);
			PlayerPrefs.SetInt("isItem6", 1);
			NGUITools.AddChild(zone1,  itemprefab1);
			NGUITools.AddChild(zone2,  itemprefab2);
			NGUITools.AddChild(zone3,  itemprefab3);
			NGUITools.AddChild(zone4,  itemprefab4);
			NGUITools.AddChild(zone5,  itemprefab5);
			NGUITools.AddChild(zone6,  itemprefab6);

			// The loop ends only because NGUITools.Destroy detaches each child from the grid at
			// once, which lowers childCount on every pass.
			while(activityGrid.GetComponent<UIGrid>().transform.childCount > 0)
			{
				NGUITools.Destroy(activityGrid.GetComponent<UIGrid>().transform.GetChild(0).gameObject);
			}
		}
	}

	/// <summary>
	/// Expects a child under every zone; the shown code enables the submit button only when all six
	/// flags are 1.
	/// </summary>
	public void OnButtonSubmit()
	{
		audio.clip = rightAudio;
		audio.Play();
		correctImage.SetActive (true);
		submitButton.enabled = false;
		resetButton.enabled = false;
		revealButton.isEnabled = false;
		NGUITools.Destroy(zone1.transform.GetChild(0).gameObject);
		NGUITools.Destroy(zone2.transform.GetChild(0).gameObject);
		NGUITools.Destroy(zone3.transform.GetChild(0).gameObject);
		NGUITools.Destroy(zone4.transform.GetChild(0).gameObject);
		NGUITools.Destroy(zone5.transform.GetChild(0).gameObject);
		NGUITools.Destroy(zone6.transform.GetChild(0).gameObject);
	}
}
