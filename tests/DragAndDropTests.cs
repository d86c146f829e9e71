using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// G1: items dragged from the grid onto drop zones; Submit, Reveal and Reset; each board opened from the book.
public class DragAndDropTests : BookStage
{
	// How a job's board behaves: Submit's tick hides after 4.2 s (else it stays and the buttons stay off), Submit
	// empties the zones, the last drop turns Reveal off; no page opens it (the player's `open` does).
	[Flags]
	public enum Kind { Fixed = 0, Timed = 1, Empties = 2, RevealOff = 4, Opened = 8 }

	GameObject root, grid, correct;
	readonly List<GameObject> zones = new List<GameObject>();
	UIButton submit, reveal, reset, sound;

	// The popup as a user opens it from the title menu: Activity_PPSS by page PP's activity button SS, or
	// through `open`; then its grid, zones 1..items, buttons and tick.
	void Open(string name, int items, bool opened)
	{
		OpenBook();
		if (opened)
			Program.Act("open " + name);
		else {
			// "Activity_" is 9 characters, so 9 and 10 hold the page and 12 holds the button:
			// "Activity_0401" gives page_4 and OnShowActivityPlayer1.
			int page = int.Parse(name.Substring(9, 2));
			GoTo(page);
			Program.Act("page_" + page + " OnShowActivityPlayer" + name[12]);
		}
		root = GameObject.Find(name + "(Clone)");
		grid = Child("Grid");
		for (int i = 1; i <= items; i++)
			zones.Add(Child("zone" + i));
		submit = Key("ButtonSubmit");
		reveal = Key("ButtonReveal");
		reset = Key("ButtonReset");
		sound = Key("ButtonSound1");
		correct = Child("SucessImage");
	}

	GameObject Child(string name)
	{
		Transform t = root.transform.Find(name);
		return t == null ? null : t.gameObject;
	}

	/// <summary>
	/// Null when the board has no such button, e.g. boards with no sound button.
	/// </summary>
	UIButton Key(string name) { return Child(name) == null ? null : Child(name).GetComponent<UIButton>(); }

	GameObject Item(int number)
	{
		foreach (Transform t in grid.transform) {
			var drag = t.GetComponent<activity_drag_item>();
			var card = t.GetComponent<activity_drag_item_number>();
			// && binds tighter than ||: either component kind may carry the number.
			if (drag != null && drag.itemNumber == number || card != null && card.itemNumber == number)
				return t.gameObject;
		}
		return null;
	}

	void DropAll(int copies = 1)
	{
		for (int i = 1; i <= zones.Count; i++) {
			// Item i goes to zone i, found afresh each time because the grid shrinks with every
			// drop.
			UIHost.Drop(Item(i), zones[i - 1]);
			Frame();
			// copies is 0 for zones that keep no item.
			Assert.Equal(copies, zones[i - 1].transform.childCount);
			// Each right drop plays the clip named after its zone.
			Assert.Equal("zone" + i, LastPlayed);
		}
		// The grid ends empty even when the zones keep nothing.
		Assert.Equal(0, grid.transform.childCount);
	}

	// Every item back in the grid with the zones empty, or every zone filled with the grid empty.
	void AssertInGrid(bool inGrid)
	{
		Assert.Equal(inGrid ? zones.Count : 0, grid.transform.childCount);
		foreach (GameObject zone in zones)
			Assert.Equal(inGrid ? 0 : 1, zone.transform.childCount);
	}

	// A child's round: a sound, every item into its zone, Reset, Reveal, Reset, every item again, Submit.
	void Play(string name, int items, Kind kind)
	{
		Open(name, items, (kind & Kind.Opened) != 0);
		Assert.False(correct.activeSelf);
		Assert.False(submit.isEnabled);
		if (sound != null) {
			Click(sound);
			Assert.Equal("sound1", LastPlayed);
		}
		DropAll();
		Assert.True(submit.isEnabled);
		// With RevealOff the last drop turns Reveal off; Reset turns it back on for every kind.
		Assert.Equal((kind & Kind.RevealOff) == 0, reveal.isEnabled);

		Click(reset);
		Frame();
		AssertInGrid(true);
		Assert.False(submit.isEnabled);
		Assert.True(reveal.isEnabled);
		Click(reveal);
		Frame();
		AssertInGrid(false);
		Click(reset);
		Frame();
		AssertInGrid(true);

		DropAll();
		Click(submit);
		Frame();
		Assert.True(correct.activeSelf);
		Assert.Equal("right", LastPlayed);
		Assert.False(submit.isEnabled);
		// The tick still shows at 4 s and, on a timed board, is gone by 4.2 s.
		Wait(4f);
		Assert.True(correct.activeSelf);
		Wait(0.2f);
		bool timed = (kind & Kind.Timed) != 0;
		Assert.Equal(!timed, correct.activeSelf);
		// Reset comes back on only once a timed tick has hidden.
		Assert.Equal(timed, reset.isEnabled);
		foreach (GameObject zone in zones)
			Assert.Equal((kind & Kind.Empties) != 0 ? 0 : 1, zone.transform.childCount);
	}

	// Shape P: an activity with its zones; each job one case.
	[Theory]
	[InlineData("Activity_0302", 6, Kind.Timed | Kind.RevealOff)]
	[InlineData("Activity_0303", 6, Kind.RevealOff | Kind.Opened)]
	[InlineData("Activity_0303_item7", 7, Kind.Empties | Kind.RevealOff | Kind.Opened)]
	[InlineData("Activity_0401", 3, Kind.Timed)]
	[InlineData("Activity_0403", 3, Kind.Timed)]
	[InlineData("Activity_0502", 3, Kind.Timed)]
	[InlineData("Activity_0503", 3, Kind.Timed)]
	[InlineData("Activity_0504_01", 5, Kind.Opened)]
	[InlineData("Activity_0504_02", 4, Kind.Opened)]
	[InlineData("Activity_0802", 5, Kind.Timed)]
	[InlineData("Activity_0803", 10, Kind.Opened)]
	[InlineData("Activity_0901", 3, Kind.Timed)]
	[InlineData("Activity_0903", 3, Kind.Timed)]
	[InlineData("Activity_1002", 3, Kind.Timed)]
	[InlineData("Activity_1302", 6, Kind.Timed)]
	[InlineData("Activity_1401", 3, Kind.Timed)]
	[InlineData("Activity_1403_item_8", 8, Kind.Opened)]
	[InlineData("Activity_1502", 3, Kind.Timed)]
	[InlineData("Activity_1503", 4, Kind.Timed)]
	[InlineData("Activity_2002", 2, Kind.Timed)]
	[InlineData("Activity_2302", 6, Kind.Timed)]
	[InlineData("Activity_2401", 3, Kind.Timed)]
	[InlineData("Activity_2404", 3, Kind.Empties)]
	[InlineData("Activity_2502", 3, Kind.Timed)]
	[InlineData("Activity_2702", 4, Kind.Opened)]
	[InlineData("Activity_2802", 6, Kind.Timed)]
	[InlineData("Activity_2901", 3, Kind.Timed)]
	[InlineData("Activity_3002", 3, Kind.Timed)]
	[InlineData("Activity_3004", 8, Kind.Fixed)]
	[InlineData("Activity_3302", 6, Kind.Timed)]
	[InlineData("Activity_3401", 2, Kind.Timed)]
	[InlineData("Activity_3502", 2, Kind.Timed)]
	[InlineData("Activity_3503", 4, Kind.Timed)]
	[InlineData("Activity_3701", 2, Kind.Opened)]
	[InlineData("Activity_3802", 6, Kind.Timed)]
	[InlineData("Activity_3901", 2, Kind.Timed)]
	[InlineData("Activity_3903", 4, Kind.Timed)]
	[InlineData("Activity_4002", 4, Kind.Timed)]
	[InlineData("Activity_DragAndDrop_6", 6, Kind.Empties | Kind.Opened)]
	public void DropResetRevealSubmit(string name, int items, Kind kind)
	{
		Play(name, items, kind);
	}

	[Fact]
	public void A2603_DropAndDraw()
	{
		Play("Activity_2603", 6, Kind.Opened);
		var pen = root.GetComponentInChildren<OnScreenDrawing>();
		Program.Act("Activity_2603 OnStartDrawing");
		Program.Act("drag 10 10 60 10");
		Assert.NotEmpty(Host.Drawn);
		Program.Act("Activity_2603 OnClearDrawing");
		Assert.Empty(Host.Drawn);
		Assert.False(pen.enabled);
	}

	// The harmless mistake: an item dropped on another's zone stays out of it, can be dragged again, and the
	// wrong clip plays.
	[Fact]
	public void WrongZone_ItemStaysInGrid()
	{
		Open("Activity_0401", 3, false);
		UIHost.Drop(Item(2), zones[0]);
		Frame();
		Assert.Equal(0, zones[0].transform.childCount);
		Assert.Equal(3, grid.transform.childCount);
		Assert.True(Item(2).GetComponent<Collider>().enabled);
		Assert.Equal("wrong", LastPlayed);
		Assert.False(submit.isEnabled);
	}

	// Zones that serve no activity (keys only, or nothing), opened by their class's name, and the two whose host
	// is written from its callers, opened by their pages.
	[Theory]
	[InlineData("activity_1003_drop_zone", 3, true)]
	[InlineData("Activity_1802", 6, true)]
	[InlineData("Activity_1901", 3, true)]
	[InlineData("activity_1903_drop_zone", 3, false)]
	[InlineData("activity_2403_drop_zone", 4, true)]
	public void ZoneTakesItem(string name, int items, bool keeps)
	{
		// Names in lower case ("activity_...") are classes, opened by the player's `open`; the
		// others are opened through their pages.
		Open(name, items, name.StartsWith("activity_"));
		if (submit != null)
			Assert.False(submit.isEnabled);
		// A zone that keeps nothing still takes the item out of the grid.
		DropAll(keeps ? 1 : 0);
		for (int i = 1; i <= items; i++)
			Assert.Equal(keeps ? 1 : 0, PlayerPrefs.GetInt("isItem" + i));
		if (submit != null)
			Assert.True(submit.isEnabled);
	}

	// The plate: plain items onto zones 1..3, number cards onto zones 4..6; a card's itemAddNumber picks its key.
	[Fact]
	public void A1403_plate_CopiesStay()
	{
		Open("activity_1403_drop_zone", 6, true);
		DropAll();
		for (int i = 1; i <= 6; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("isItem" + i));
	}

	[Fact]
	public void ZoneOnly_WrongItemLeavesNoKey()
	{
		Open("activity_1003_drop_zone", 3, true);
		UIHost.Drop(Item(3), zones[0]);
		Frame();
		Assert.Equal(0, zones[0].transform.childCount);
		Assert.Equal(0, PlayerPrefs.GetInt("isItem1"));
		Assert.Equal("wrong", LastPlayed);
	}

	// Cookies into four bowls: each cookie fills the bowl's next slot; the popup is right for 2, 3, 5 and 1.
	[Fact]
	public void A2003_script_CountCookies()
	{
		Open("Activity_2003_script", 4, true);
		GameObject popup = Child("SuccessImage");
		UISprite face = popup.GetComponent<UISprite>();
		var anim = popup.GetComponent<GEAnimNGUI>();
		Assert.False(popup.activeSelf);
		UIHost.Drop(Item(2), zones[0]);
		Frame();
		// The wrong drop leaves all 20 cookies in the grid, and bowl 1's first slot still shows
		// its mark.
		Assert.Equal(20, grid.transform.childCount);
		Assert.Equal("2003_zone_mark", Slot(1, 0));
		Assert.Equal("wrong", LastPlayed);
		Assert.False(submit.isEnabled);

		int[] counts = { 2, 3, 5, 1 };
		for (int z = 0; z < 4; z++)
			for (int n = 0; n < counts[z]; n++) {
				UIHost.Drop(Item(z + 1), zones[z]);
				Frame();
				Assert.Equal("zone" + (z + 1), LastPlayed);
			}
		// 2 + 3 + 5 + 1 = 11 cookies placed, leaving 20 - 11 = 9.
		Assert.Equal(9, grid.transform.childCount);
		// Bowl 3 holds 5 cookies in slots 0 to 4, so slot 4 holds the fifth.
		Assert.Equal("2003_item_03", Slot(3, 4));
		Assert.True(submit.isEnabled);
		Click(submit);
		Assert.Equal("activity_correct", face.spriteName);
		Assert.True(popup.activeSelf);
		Wait(0.5f);
		Assert.True(UIHost.IsIn(anim));
		Assert.Equal("correct", LastPlayed);
		Wait(3f);
		Assert.False(UIHost.IsIn(anim));

		Click(reset);
		Frame();
		Assert.Equal(20, grid.transform.childCount);
		Assert.Equal("2003_zone_mark", Slot(3, 4));
		Assert.False(submit.isEnabled);
		// One cookie in bowl 1 is short of its 2, so Submit says sorry.
		UIHost.Drop(Item(1), zones[0]);
		Frame();
		Click(submit);
		Wait(0.5f);
		Assert.Equal("activity_popup_sorry", face.spriteName);
		Assert.Equal("sorry", LastPlayed);

		Click(reveal);
		Frame();
		Assert.Equal(9, grid.transform.childCount);
		Assert.Equal("2003_item_03", Slot(3, 4));
		// Reveal fills every bowl with its count: bowl 4 takes 1, so its slot 1 keeps the mark.
		Assert.Equal("2003_zone_mark", Slot(4, 1));
		Assert.False(submit.isEnabled);
	}

	// The sprite of bowl z's slot s.
	string Slot(int z, int s) { return Child("Slot" + z + s).GetComponent<UISprite>().spriteName; }
}
