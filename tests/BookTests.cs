using UnityEngine;
using Xunit;

// The book, through the example's scenes as the start builds them.
public class BookTests : BookStage
{
	[Fact]
	public void Start_OpensBookOnPage0_NextTurnsToPage1()
	{
		OpenBook();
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
