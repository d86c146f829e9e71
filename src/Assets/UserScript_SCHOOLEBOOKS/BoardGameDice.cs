/*
 * Throws one six-sided die from a spawn point and passes its value to the board-game controller.
 * Start sets up the GUI rectangles and enters roll mode. Each Update then slides the camera if a
 * move is pending and runs the handler for the current mode. OnButtonDice throws the die and
 * resets isDice. UpdateRoll sees the die and starts GotoDicePosition, which waits three seconds
 * and then either reports the value or throws again. Gallery mode shows a single die that mouse
 * drags spin, and CheckSelection turns clicks on a panel into a new die type or colour.
 */
using UnityEngine;
using System.Collections;

public class BoardGameDice : MonoBehaviour {
	
	//카메라 만큼 차이.. 원하는 각도로 이동 시킬 수 있다.
	private const int MODE_GALLERY = 1;
	private const int MODE_ROLL    = 2;
	
	private GameObject nextCameraPosition;
	private GameObject startCameraPosition;
	
	// Camera positions
	private GameObject camRoll;
	private GameObject camGallery;
	private float cameraMovementSpeed= 0.8f;
	
	private int mode;
	private float cameraMovement;
	
	// Die name/mode for the gallery
	private string galleryDie= "d6-red";
	private GameObject galleryDieObject;
	
	// dragging
	private bool dragging;
	private Vector2 dragStart;
	private Vector3 dragStartAngle;
	private Vector3 dragLastAngle;
	
	// GUI stuffz
	private Rect rectGallerySelectBox;
	private Rect rectGallerySelect;
	private Rect rectModeSelect;
	private Texture txSelector;

	private bool isDice = false;

	private GameObject spawnPoint;

	void Start() {
		camRoll= GameObject.Find("cameraPositionRoll");
		camGallery= GameObject.Find("cameraPositionGallery");
		
		rectGallerySelectBox= new Rect(Screen.width - 260, 10, 250, 170);
		rectGallerySelect= new Rect(Screen.width - 250, 35, 219, 109);
		rectModeSelect= new Rect(10, 10, 180, 80);
		
		SetMode(MODE_ROLL);
	}
	
	void SetMode(int pMode) {
		// A mode change is dropped while a slide is still pending, and asking for the current mode
		// does nothing.
		if (nextCameraPosition != null || pMode == mode)
			return;
		
		switch (pMode) {
		case MODE_ROLL:
			startCameraPosition= camGallery;
			nextCameraPosition= camRoll;
			break;
		}
		
		// On the first call mode is still 0, so the camera jumps straight to the roll position and
		// no slide is queued.
		if (nextCameraPosition != null && mode == 0) {
			Camera.main.transform.position= nextCameraPosition.transform.position;
			Camera.main.transform.rotation= nextCameraPosition.transform.rotation;
			nextCameraPosition= null;
		}
		
		mode= pMode;
		cameraMovement= 0;
	}
	
	string randomColor { get {
			string s= "blue";
			// Convert.ToInt32 rounds to the nearest integer. For example, Random.value 0.3 gives
			// 1.8, which rounds to 2 and picks "blue". A value of exactly 1 gives 6, which no case
			// matches, so the result stays "blue".
			int color= System.Convert.ToInt32(Random.value * 6);
			
			switch (color) {
			case 0: s= "red";     break;
			case 1: s= "green";   break;
			case 2: s= "blue";    break;
			case 3: s= "yellow";  break;
			case 4: s= "white";  break;
			case 5: s= "black";   break;
			}
			return s;
		} }
	
	// Update is called once per frame
	void Update () {
		if (nextCameraPosition != null)
			MoveCamera();
		switch (mode) {
		case MODE_GALLERY:
			UpdateGallery();
			break;
		case MODE_ROLL:
			UpdateRoll();
			break;
		}
	}
	
	void MoveCamera() {
		// Progress grows by real seconds and is clamped at 0.8, so the blend factor reaches
		// exactly 1. The slide therefore lasts 0.8 s at any frame rate, about 48 frames at 60 fps.
		cameraMovement += Time.deltaTime * 1;
		if (cameraMovement > cameraMovementSpeed)
			cameraMovement = cameraMovementSpeed;
		
		Camera.main.transform.position= Vector3.Slerp(startCameraPosition.transform.position, nextCameraPosition.transform.position, cameraMovement / cameraMovementSpeed);
		Camera.main.transform.rotation= Quaternion.Slerp(startCameraPosition.transform.rotation, nextCameraPosition.transform.rotation, cameraMovement / cameraMovementSpeed);
		
		if (cameraMovement == cameraMovementSpeed)
			nextCameraPosition= null;
	}
	
	void UpdateGallery() {
		// Pointer input over the mode or gallery panels is ignored, so clicks on the GUI don't
		// spin the die.
		if (!PointInRect(GuiMousePosition(), rectModeSelect) && !PointInRect(GuiMousePosition(), rectGallerySelectBox)) {
			if (Input.GetMouseButton(0)) {
				if (!dragging) {
					dragging= true;
					dragStart= Input.mousePosition;
					// Each frame resets the die to this start angle and then rotates it by the
					// whole drag offset, so rotation does not build up across frames.
					dragStartAngle= galleryDieObject.transform.eulerAngles;
					
					galleryDieObject.GetComponent<Rigidbody>().angularVelocity= Vector3.zero;
				} else {
					Vector2 pos= Input.mousePosition;
					pos-= dragStart;
					Vector2 norm= pos.normalized;
					
					galleryDieObject.transform.eulerAngles= dragStartAngle;
					Vector3 rotationVector= Vector3.up;
					// Lerp with t = 1 returns the die's position, so the normal is the die's
					// direction from the world origin. It is then turned 45 degrees about the
					// vertical and flattened.
					Vector3 normal= Vector3.Lerp(camGallery.transform.position, galleryDieObject.transform.position, 1.0f).normalized;
					normal= Quaternion.Euler(0, 45, 0) * normal;
					normal.y= 0;
					
					Vector3 axis= (normal * norm.y + rotationVector * norm.x * -1);
					// The die turns 0.6 degrees per pixel of drag, so a 100-pixel drag is 60
					// degrees. Horizontal drag maps to the vertical axis, reversed, and vertical
					// drag maps to the flattened normal.
					galleryDieObject.transform.RotateAround(galleryDieObject.transform.position, axis, pos.magnitude * .6f);
					
					dragLastAngle= axis;
				}
			} else if (Input.GetMouseButtonUp(0)) {
				if (dragging) {
					float speed= .4f;
					
					dragging= false;
					// On release the die keeps spinning about the last drag axis, pushed by a
					// fixed impulse of 0.4.
					galleryDieObject.GetComponent<Rigidbody>().AddTorque(dragLastAngle.normalized * speed, ForceMode.Impulse);
				}
			}
		}
	}
	
	Vector3 Force() {
		Vector3 forcePoint= new Vector3(2 + 7 * Random.value, 0.5f + 4.0f * Random.value, -2 - 3 * Random.value);
		// Lerp with t = 1 yields forcePoint itself, so the force is its unit direction scaled by
		// -35 to -55. With every random value at 0.5, that is (5.5, 2.5, -3.5) normalised and
		// multiplied by -45.
		return Vector3.Lerp(spawnPoint.transform.position, forcePoint, 1.0f).normalized * (-35 - Random.value * 20);
	}
	
	void UpdateRoll() {
		// isDice lets one wait start per throw. OnButtonDice clears it so the next throw is
		// watched.
		if (Dice.Count("") > 0 && isDice == false) {
			isDice = true;
			StartCoroutine(GotoDicePosition());
		}
	}
	
	IEnumerator GotoDicePosition(){
		yield return new WaitForSeconds (3);
	
		GameObject gameManager = GameObject.FindGameObjectWithTag("GameController");
		BoardGameController gameController = gameManager.GetComponent<BoardGameController> ();

		// A value of 0 is not passed on; instead the die is thrown again, which also re-arms the
		// watch in UpdateRoll.
		if (Dice.AsInt ("d6") != 0) {
			gameController.totalDicedNumber = Dice.AsInt ("d6");
			gameController.OnDiceNumber();
		} else {

			OnButtonDice();
		}
	}
	
	public void OnButtonDice(){
		spawnPoint = GameObject.Find ("spawnPoint");

		Dice.Clear();
		Dice.Roll("1d6", "d6-red-dots", spawnPoint.transform.position, Force());

		GameObject gameManager = GameObject.FindGameObjectWithTag("GameController");
		BoardGameController gameController = gameManager.GetComponent<BoardGameController> ();
		gameController.OnDiceThrowSound();
		// isDice is reset after the throw, so UpdateRoll starts a new three-second wait for this
		// die.
		isDice = false;

	}
	
	public void DiceClear(){
		Dice.Clear();
	}
	
	bool PointInRect(Vector2 p, Rect r) {
		return (p.x >= r.xMin && p.x <= r.xMax && p.y >= r.yMin && p.y <= r.yMax);
	}
	
	string CheckSelection(Rect r) {
		string die= string.Empty;
		bool click= Input.GetMouseButtonDown(0);
		Vector2 pos= GuiMousePosition();
		
		// The top row picks the die type by horizontal offset from the panel's left edge: under 45
		// is d4, under 75 is d6 (dotted in the upper half), under 115 is d8, under 147 is d10,
		// under 180 is d12, and anything else is d20. The current colour is kept, so clicking the
		// dotted d6 while showing "d8-blue" gives "d6-blue-dots".
		if (PointInRect(pos, new Rect(r.xMin + 12, r.yMin + 9, 200, 46))) {
			txSelector= null;
			
			if (pos.x - r.xMin < 45) {
				if (click) SetGalleryDie("d4-" + galleryDie.Split('-')[1]);
				die= "d4";
			} else if (pos.x - r.xMin < 75) {
				if (pos.y - r.yMin < 30) {
					if (click) SetGalleryDie("d6-" + galleryDie.Split('-')[1] + "-dots");
					die= "d6 dotted";
				} else {
					if (click) SetGalleryDie("d6-" + galleryDie.Split('-')[1]);
					die= "d6";
				}
			} else if (pos.x - r.xMin < 115) {
				if (click) SetGalleryDie("d8-" + galleryDie.Split('-')[1]);
				die= "d8";
			} else if (pos.x - r.xMin < 147) {
				if (click) SetGalleryDie("d10-" + galleryDie.Split('-')[1]);
				die= "d10";
			} else if (pos.x - r.xMin < 180) {
				if (click) SetGalleryDie("d12-" + galleryDie.Split('-')[1]);
				die= "d12";
			} else {
				if (click) SetGalleryDie("d20-" + galleryDie.Split('-')[1]);
				die= "d20";
			}
		} else if (PointInRect(pos, new Rect(r.xMin + 12, r.yMin + 70, 200, 28))) {
			string dots= string.Empty;
			if (galleryDie.IndexOf("-dots") >= 0)
				dots= "-dots";
			
			if (pos.x - r.xMin < 45) {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-red" + dots);
				die= "red";
			} else if (pos.x - r.xMin < 75) {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-black" + dots);
				die= "black";
			} else if (pos.x - r.xMin < 115) {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-white" + dots);
				die= "white";
			} else if (pos.x - r.xMin < 147) {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-yellow" + dots);
				die= "yellow";
			} else if (pos.x - r.xMin < 180) {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-green" + dots);
				die= "green";
			} else {
				if (click) SetGalleryDie(galleryDie.Split('-')[0] + "-blue" + dots);
				die= "blue";
			}
		}
		
		// The label names the cell under the cursor even without a click. It is empty outside both
		// rows.
		return die;
	}
	

	Vector2 GuiMousePosition() {
		Vector2 pos = Input.mousePosition;
		Vector3 vpoint = Camera.main.ScreenToViewportPoint( new Vector3(pos.x, pos.y, 0) );
		// Flips y to a top-left origin to match the GUI rectangles. With a 600-pixel-high camera,
		// a mouse y of 100 becomes 500.
		pos = new Vector2( vpoint.x * Camera.main.pixelWidth, (1-vpoint.y) * Camera.main.pixelHeight );
		return pos;
	}
	
	void SetGalleryDie(string die) {
		Vector3 angle= new Vector3(-90, -65, 0);
		Vector4 angular= Vector3.zero;
		
		// The old die's orientation and spin carry over to the new one, so changing type or colour
		// does not reset the display.
		if (galleryDie != string.Empty && galleryDieObject != null) {
			angle= galleryDieObject.transform.eulerAngles;
			angular= galleryDieObject.GetComponent<Rigidbody>().angularVelocity;
			galleryDieObject.active= false;
			
			Destroy(galleryDieObject);
		}
		
		galleryDie= die;
		string[] dieType= galleryDie.Split('-');
		
		GameObject platform2= GameObject.Find("platform-2");
		
		if (platform2 != null) {
			galleryDieObject= Dice.prefab(dieType[0], platform2.transform.position + new Vector3(0, 3.8f, 0), angle, new Vector3(1.4f, 1.4f, 1.4f), die);
			
			// With gravity off, the die hangs 3.8 units above the platform. A die with no
			// carried-over spin gets a small turn about the vertical axis.
			galleryDieObject.GetComponent<Rigidbody>().useGravity= false;
			
			if (angular.x == 0 && angular.y == 0 && angular.z == 0) {
				galleryDieObject.GetComponent<Rigidbody>().AddTorque(new Vector3(0, -.4f, 0), ForceMode.Impulse);
			} else {
				galleryDieObject.GetComponent<Rigidbody>().angularVelocity= angular;
			}
		}
	}
}
