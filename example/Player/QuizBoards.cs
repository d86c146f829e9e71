using UnityEngine;

// The quizzes (G3) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class QuizBoards
{
	public static void Register()
	{
	}
}
