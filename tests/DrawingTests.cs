using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// G8 and the book's toolbox (G6): freehand strokes of OnScreenDrawing, handed to GL when the camera renders.
public class DrawingTests : BookStage
{
	/// <summary>
	/// A point for taps to press at: the press reaches the drawing as well.
	/// </summary>
	static readonly Vector3 Toolbar = new Vector3(900, 700, 0);

	// A press at one point, a drag over frames to another, then the release.
	static void Stroke(float y = 100)
	{
		Host.Mouse(new Vector3(100, y, 0), true);
		Frame();
		Host.Mouse(new Vector3(150, y, 0), true);
		Frame();
		Host.Mouse(new Vector3(200, y, 0), true);
		Frame();
		Host.Mouse(new Vector3(200, y, 0), false);
		Frame();
	}

	// A tap on a button as a child makes it: the press reaches the drawing too, the click comes on release.
	static void Tap(UIButton button)
	{
		Host.Mouse(Toolbar, true);
		Frame();
		Host.Mouse(Toolbar, false);
		Click(button);
		Frame();
	}

	// The quads GL was handed in the last render: each one's colour and width.
	static List<(Color, float)> Quads()
	{
		var quads = new List<(Color, float)>();
		// GL is handed four vertices per quad; a quad's width is the distance from its first
		// vertex to its fourth, rounded to 3 places. A trailing group of fewer than four is left
		// out.
		for (int i = 0; i + 3 < Host.Drawn.Count; i += 4)
			quads.Add((Host.Drawn[i].Key, (float)Math.Round((Host.Drawn[i].Value - Host.Drawn[i + 3].Value).magnitude, 3)));
		return quads;
	}

	// The two segments of one stroke.
	static (Color, float)[] Segments(Color color, float size)
	{
		var quads = new (Color, float)[2];
		Array.Fill(quads, (color, size));
		return quads;
	}

	// A button of the book's menu or toolbox, by name.
	static UIButton Tool(string name) { return GameObject.Find(name).GetComponent<UIButton>(); }

	// The book's drawing, its pen taken from the toolbox; the keys set its size and colour.
	[Fact]
	public void Drawing_StrokesInPenSizeAndColour_UndoAndSpace()
	{
		OpenBook();
		Tap(Tool("ButtonToolbox"));
		Tap(Tool("ButtonPencil"));

		Stroke();
		Assert.Equal(Segments(Color.blue, 3), Quads());
		// The first vertex sits half the width of 3 above the stroke's y of 100.
		Assert.Equal(new Vector3(100, 101.5f, 0), Host.Drawn[0].Value);

		// After these two keys the next stroke is green at width 15; earlier strokes keep blue at
		// 3.
		Host.Key(KeyCode.Alpha3);
		Frame();
		Host.Key(KeyCode.Q);
		Frame();
		Stroke(300);
		Color green = new Color(9 / 255f, 112 / 255f, 84 / 255f, 1);
		Assert.Equal(Segments(Color.blue, 3), Quads().GetRange(0, 2));
		Assert.Equal(Segments(green, 15), Quads().GetRange(2, 2));

		Stroke(500);
		Tap(Tool("ButtonUndo"));
		// Three strokes make 6 quads, and the undo leaves 4.
		Assert.Equal(4, Quads().Count);

		Host.Key(KeyCode.Space);
		Frame();
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void Toolbox_PenHighlighterColourEraseUndoOffText()
	{
		OpenBook();
		UIButton toolbox = Tool("ButtonToolbox"), pen = Tool("ButtonPencil"), marker = Tool("ButtonHighlighter");
		UIButton red = Tool("RED"), green = Tool("GREEN"), erase = Tool("ButtonErase"), undo = Tool("ButtonUndo"), arrow = Tool("ButtonArrow");
		Assert.False(UIHost.IsIn(book.ToolboxMenu));
		Tap(toolbox);
		Assert.True(UIHost.IsIn(book.ToolboxMenu));

		// Drawn before a pen is taken, so it leaves nothing: the check after the next stroke
		// expects only two quads.
		Stroke();
		Tap(pen);
		Stroke();
		Assert.Equal(Segments(Color.blue, 3), Quads());
		Assert.Same(book.drawing.lineMaterial, Host.Pass);
		Tap(red);
		Stroke();
		Assert.Equal(Segments(new Color(1, 0, 0, 1), 3), Quads().GetRange(2, 2));
		Tap(marker);
		Tap(green);
		Stroke();
		// The highlighter draws at width 12 with alpha 0.05, through the transparent material.
		Assert.Equal(Segments(new Color(0, 1, 0, 0.05f), 12), Quads().GetRange(4, 2));
		Assert.Same(book.drawing.lineMaterialTrans, Host.Pass);

		Tap(undo);
		Assert.Equal(4, Quads().Count);
		Tap(erase);
		// Erase clears every stroke but leaves the drawing on.
		Assert.Empty(Host.Drawn);
		Assert.True(book.drawing.enabled);

		Stroke();
		Tap(arrow);
		Assert.False(book.drawing.enabled);
		Stroke();
		Tap(pen);
		// Neither the stroke before the arrow nor the one after it shows once the pen is taken
		// again.
		Assert.Empty(Host.Drawn);

		Stroke();
		Tap(Tool("ButtonToolboxClose"));
		Assert.False(UIHost.IsIn(book.ToolboxMenu));
		Assert.False(book.drawing.enabled);

		Tap(Tool("ButtonText"));
		// The text object is placed at the tap's point.
		Assert.Equal(Toolbar, GameObject.Find("NGUI_Text(Clone)").transform.position);

		Tap(toolbox);
		Tap(marker);
		Stroke();
		// The highlighter comes back in blue, not the green chosen before.
		Assert.Equal(Segments(new Color(0, 0, 1, 0.05f), 12), Quads());
		Tap(book.nextButtonSprite.GetComponent<UIButton>());
		Assert.Equal("page_1(Clone)", book.model.name);
		// Turning the page clears the drawing.
		Assert.Empty(Host.Drawn);
		Tap(toolbox);
		Assert.False(UIHost.IsIn(book.ToolboxMenu));
	}
}
