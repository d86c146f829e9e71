using UnityEngine;

// The sound boards, animation players, drawing and the other activities (G4) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class ActivityBoards
{
	public static void Register()
	{
	}
}
