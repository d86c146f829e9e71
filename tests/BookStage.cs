using UnityEngine;

// A stage with the example's scenes: the title menu, and the book opened from it as a user does.
public abstract class BookStage : Stage
{
	protected EBookGameManager book;

	protected void OpenBook()
	{
		Scenes.Start();
		Frame();
		UIHost.Click(GameObject.Find("ButtonStudentBook"));
		Frame(2);
		book = GameObject.Find("EBookGameManager").GetComponent<EBookGameManager>();
	}

	// Goes to a page as a page's contents button does, and lets the page turn finish.
	protected void GoTo(int page)
	{
		book.GotoPage(page);
		Wait(0.5f);
	}
}
