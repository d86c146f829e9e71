using UnityEngine;

// The line-matching boards (G2) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class MatchingBoards
{
	public static void Register()
	{
	}
}
