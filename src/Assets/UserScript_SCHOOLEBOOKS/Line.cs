/*
 * Keeps a stroke's points and draws it through GL as one quad per pair of consecutive points,
 * widened by half the size to each side of the segment, so a stroke with fewer than two points
 * draws nothing. AssignLineMaterial fills the material reference only while it is null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ContinuousLine {

	// One freehand stroke of the on-screen drawing: its points, drawn through GL in its colour and size.
	public class Line {

		Color color;
		int size;
		List<Vector2> points = new List<Vector2>();

		public Line(Color color, int size, Vector2 firstPoint){
			this.color = color;
			this.size = size;
			points.Add(firstPoint);
		}

		public void AddPoint(Vector2 point){
			points.Add(point);
		}

		public void ClearPoints(){
			points.Clear();
		}

		public void Draw(){
			GL.Begin(GL.QUADS);
			GL.Color(color);
			for(int i=1; i<points.Count; i++){
				Vector2 a= points[i-1], b= points[i];
				// For a=(0,0), b=(10,0) and size 4, the perpendicular (0,10) normalizes to (0,1)
				// and scales to (0,2), so the quad spans y from -2 to 2.
				Vector2 side= new Vector2(a.y - b.y, b.x - a.x).normalized * (size / 2f);
				GL.Vertex3(a.x + side.x, a.y + side.y, 0);
				GL.Vertex3(b.x + side.x, b.y + side.y, 0);
				GL.Vertex3(b.x - side.x, b.y - side.y, 0);
				GL.Vertex3(a.x - side.x, a.y - side.y, 0);
			}
			GL.End();
		}

		public static void AssignLineMaterial(ref Material material){
			if(material == null){
				material= new Material(Shader.Find("Hidden/Internal-Colored"));
			}
		}
	}
}
