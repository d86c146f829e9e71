using UnityEngine;

// The drag-and-drop boards (G1) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class DragAndDropBoards
{
	public static void Register()
	{
	}
}
