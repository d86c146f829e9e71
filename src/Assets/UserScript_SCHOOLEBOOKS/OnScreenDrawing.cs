/*
 * Lets the user draw freehand lines over the camera image with the mouse. Update starts a new Line
 * when Fire1 is pressed, adds a point whenever the held pointer moves, clears every line on Space,
 * and sets size or colour from keys. OnPostRender, called after the camera renders, draws every
 * stored line in screen-pixel coordinates.
 */
using UnityEngine;
using System.Collections.Generic;
using ContinuousLine;

public class OnScreenDrawing : MonoBehaviour {

	public Material lineMaterial;
	public Material lineMaterialTrans;

	//----------------------- Drwawing
	List<Line> lines;
	
	//-- 현재 라인을 일단 이곳에 받아놓는다.
	Line currLine;
	
	public Color lineColor= Color.blue;
	[Range(-1,20)]
	public int lineSize= 5;
	
	public bool isPencilLine;
	//-----------------------------

	Vector2 prevPos=Vector2.zero, currPos=Vector2.zero;
	
	public void AllClear(){
		// lines stays null until Start runs, so this guard allows AllClear to be called earlier.
		if(lines!=null){
			for(int i=0; i<lines.Count; i++){
				lines[i].ClearPoints();
			}
			lines.Clear();
		}
	}

	public void PreLineClear(){
		// Needs at least two lines; with fewer, the index is negative and the list throws. It
		// removes the last two entries but clears points only on the second-to-last.
		lines[lines.Count-2].ClearPoints();
		lines.Remove(lines[lines.Count-2]);
		lines.Remove(lines[lines.Count-1]);
	}


	void Start(){
		lines= new List<Line>();
	}

	void Update(){
		if(Input.GetButtonDown("Fire1")){
			prevPos= Input.mousePosition;
			currLine= new Line( lineColor, lineSize, prevPos );
			lines.Add(currLine);
		}
		else if(Input.GetButton("Fire1")){
			currPos= Input.mousePosition;
			// A point is added only when the pointer has moved, so holding still adds no
			// duplicates.
			if(currPos!=prevPos){
				currLine.AddPoint(currPos);
				prevPos= currPos;
			}
		}
		else if(Input.GetButtonUp("Fire1")){
		}
		else if(Input.GetKeyDown(KeyCode.Space)){
			for(int i=0; i<lines.Count; i++){
				lines[i].ClearPoints();
			}
			lines.Clear();

			Debug.Log("Input.(KeyCode.Space)  ==> " + lines.Count);
		}
		else if(Input.GetKeyDown("1")){
			lineSize=1;
		}
		else if(Input.GetKeyDown("2")){
			lineSize=5;
		}
		else if(Input.GetKeyDown("3")){
			lineSize=15;
		}
		else if(Input.GetKeyDown(KeyCode.Q)){
			// Colours are written as 0–255 components and divided into Unity's 0–1 range. For
			// example, 112/255 is about 0.44.
			lineColor= new Color(9, 112, 84, 255)/255.0f;
		}
		else if(Input.GetKeyDown(KeyCode.W)){
			lineColor= new Color(255, 222, 0, 255)/255.0f;
		}
		else if(Input.GetKeyDown(KeyCode.E)){
			lineColor= new Color(101, 153, 255, 255)/255.0f;
		}
		else if(Input.GetKeyDown(KeyCode.A)){
			lineColor= new Color(255, 153, 0, 255)/255.0f;
		}
		else if(Input.GetKeyDown(KeyCode.S)){
			lineColor= new Color(210, 67, 60, 255)/255.0f;
		}
		else if(Input.GetKeyDown(KeyCode.D)){
			lineColor= new Color(0, 0, 0, 255)/255.0f;
		}
	}
	
	void OnPostRender(){
		if(isPencilLine){
			Line.AssignLineMaterial (ref lineMaterialTrans);
		} else {
			Line.AssignLineMaterial (ref lineMaterial);
		}
	
		//-------------------------
		(isPencilLine ? lineMaterialTrans : lineMaterial).SetPass(0);
		//------------------- 카메라가 렌더링할 화면을 준비
		GL.PushMatrix ();
		// The pixel matrix uses the same screen pixels as Input.mousePosition, so each line is
		// drawn where it was captured.
		GL.LoadPixelMatrix ();
		GL.Viewport (new Rect(0, 0, Screen.width, Screen.height));
		
		for(int i=0; i<lines.Count; i++){
			lines[i].Draw();
		}	
		
		GL.PopMatrix();
	}
}
