using UnityEngine;
using Xunit;

// The book, through the example's scenes as the start builds them.
public class BookTests : Stage
{
	EBookGameManager book;

	void Open()
	{
		Scenes.Start();
		Frame();
		UIHost.Click(GameObject.Find("ButtonStudentBook"));
		Frame(2);
		book = GameObject.Find("EBookGameManager").GetComponent<EBookGameManager>();
	}

	[Fact]
	public void Start_OpensBookOnPage0_NextTurnsToPage1()
	{
		Open();
		Assert.Equal("page_0(Clone)", book.model.name);
		Assert.Same(book.modelRoot.transform, book.model.transform.parent);

		GameObject page0 = book.model;
		UIHost.Click(book.nextButtonSprite);
		Assert.Equal("page_1(Clone)", book.model.name);
		Assert.Same(book.modelRoot.transform, book.model.transform.parent);
		Assert.Equal("openbook", LastPlayed);
		Assert.True(page0 != null);
		Wait(0.3f);
		Assert.True(page0 == null);
		Assert.Equal(1, book.modelRoot.transform.childCount);
	}
}
