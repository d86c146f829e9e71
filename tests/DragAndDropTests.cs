using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// G1: items dragged from the grid onto drop zones; Submit, Reveal and Reset.
public class DragAndDropTests : Stage
{
	// How a job's board behaves: Submit's tick hides after 4.2 s (else it stays and the buttons stay off), Submit
	// empties the zones, the last drop turns Reveal off, the activity finds and wires its own buttons.
	[Flags]
	public enum Kind { Fixed = 0, Timed = 1, Empties = 2, RevealOff = 4, SelfWired = 8 }

	GameObject root, grid, correct;
	MonoBehaviour activity;
	readonly List<GameObject> prefabs = new List<GameObject>(), zones = new List<GameObject>();
	UIButton submit, reveal, reset, sound;

	// The board as a prefab holds it, still inactive: the root with its AudioSource, the grid holding one copy of
	// each item prefab, and zone k under the root taking item k.
	void Board(Type zoneType, int items)
	{
		root = Make("Activity");
		root.SetActive(false);
		Add<AudioSource>(root);
		grid = Make("Grid", root);
		Add<UIGrid>(grid);
		for (int i = 1; i <= items; i++) {
			prefabs.Add(ItemPrefab(i, i));
			zones.Add(Zone(zoneType, i));
			NGUITools.AddChild(grid, prefabs[i - 1]);
		}
	}

	static GameObject ItemPrefab(int index, int number)
	{
		GameObject item = Host.Prefab("items/item" + index);
		Add<UISprite>(item);
		Add<BoxCollider>(item);
		var drag = Add<activity_drag_item>(item);
		drag.itemNumber = number;
		drag.wrongAudio = Clip("wrong");
		return item;
	}

	GameObject Zone(Type zoneType, int number)
	{
		GameObject zone = Make("Zone" + number, root);
		Add<BoxCollider>(zone);
		Component script = zone.AddComponent(zoneType);
		Set(script, "itemNumber", number);
		Set(script, "droppedItemPrefab", Host.Prefab("items/placed" + number));
		Set(script, "rightAudio", Clip("zone" + number));
		return zone;
	}

	// The activity on the board: its buttons, a first sound button where it has one, and its fields.
	void Wire(Type activityType, bool selfWired = false)
	{
		activity = (MonoBehaviour)root.AddComponent(activityType);
		submit = Key("ButtonSubmit", "OnButtonSubmit", selfWired);
		reveal = Key("ButtonReveal", "OnButtonReveal", selfWired);
		reset = Key("ButtonReset", "OnButtonReset", selfWired);
		Set(activity, "submitButton", submit);
		if (!selfWired) {
			Set(activity, "activityGrid", grid);
			Set(activity, "revealButton", reveal);
			Set(activity, "resetButton", reset);
		}
		for (int i = 1; i <= prefabs.Count; i++) {
			Set(activity, "itemprefab" + i, prefabs[i - 1]);
			Set(activity, "itemprefab" + i + "_s", prefabs[i - 1]);	// 1503 refills the grid from these after a Reveal
		}
		for (int i = 1; i <= zones.Count; i++)
			Set(activity, "zone" + i, zones[i - 1]);
		// Sound buttons call OnButtonSound1..N, or OnButtonSound with themselves, tagged "1".."N".
		if (activityType.GetMethod("OnButtonSound1") != null)
			sound = Button("ButtonSound1", root, activity, "OnButtonSound1");
		else if (activityType.GetMethod("OnButtonSound") != null) {
			sound = Button("ButtonSound1", root, activity, "OnButtonSound");
			sound.tag = "1";
			sound.onClick[0].parameters[0].obj = sound.gameObject;
		}
		if (sound != null)
			Add<BoxCollider>(sound.gameObject);
		Set(activity, "audioclip_01", Clip("sound1"));
	}

	UIButton Key(string name, string method, bool selfWired)
	{
		UIButton button = Button(name, root, activity, method);
		if (selfWired)
			button.onClick.Clear();
		return button;
	}

	void Build(Type activityType, Type zoneType, int items, bool selfWired = false)
	{
		Board(zoneType, items);
		Wire(activityType, selfWired);
		correct = Make("SucessImage", root);	// spelt as DragAndDrop_6 finds it
		if (selfWired)
			Host.Register("common/sound/correctSound", Clip("right"));
		else {
			Set(activity, "correctImage", correct);
			Set(activity, "rightAudio", Clip("right"));
		}
	}

	void Open()
	{
		root.SetActive(true);
		Frame();
	}

	GameObject Item(int number)
	{
		foreach (Transform t in grid.transform) {
			var drag = t.GetComponent<activity_drag_item>();
			var card = t.GetComponent<activity_drag_item_number>();
			if (drag != null && drag.itemNumber == number || card != null && card.itemNumber == number)
				return t.gameObject;
		}
		return null;
	}

	void DropAll(int copies = 1)
	{
		for (int i = 1; i <= zones.Count; i++) {
			UIHost.Drop(Item(i), zones[i - 1]);
			Frame();
			Assert.Equal(copies, zones[i - 1].transform.childCount);
			Assert.Equal("zone" + i, LastPlayed);
		}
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
	void Play(Kind kind)
	{
		Open();
		Assert.False(correct.activeSelf);
		Assert.False(submit.isEnabled);
		if (sound != null) {
			Click(sound);
			Assert.Equal("sound1", LastPlayed);
		}
		DropAll();
		Assert.True(submit.isEnabled);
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
		Wait(4f);
		Assert.True(correct.activeSelf);
		Wait(0.2f);
		bool timed = (kind & Kind.Timed) != 0;
		Assert.Equal(!timed, correct.activeSelf);
		Assert.Equal(timed, reset.isEnabled);
		foreach (GameObject zone in zones)
			Assert.Equal((kind & Kind.Empties) != 0 ? 0 : 1, zone.transform.childCount);
	}

	// Shape P: an activity with its zones; each job one case.
	[Theory]
	[InlineData(typeof(Activity_0302), typeof(activity_0302_drop_zone), 6, Kind.Timed | Kind.RevealOff)]
	[InlineData(typeof(Activity_0303), typeof(activity_0303_drop_zone), 6, Kind.RevealOff)]
	[InlineData(typeof(Activity_0303_item7), typeof(activity_0303_item7_drop_zone), 7, Kind.Empties | Kind.RevealOff)]
	[InlineData(typeof(Activity_0401), typeof(activity_0401_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_0403), typeof(activity_0403_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_0502), typeof(activity_0502_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_0503), typeof(activity_0503_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_0504_01), typeof(activity_0504_01_drop_zone), 5, Kind.Fixed)]
	[InlineData(typeof(Activity_0504_02), typeof(activity_0504_02_drop_zone), 4, Kind.Fixed)]
	[InlineData(typeof(Activity_0802), typeof(activity_0802_drop_zone), 5, Kind.Timed)]
	[InlineData(typeof(Activity_0803), typeof(activity_0803_drop_zone), 10, Kind.Fixed)]
	[InlineData(typeof(Activity_0901), typeof(activity_0901_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_0903), typeof(activity_0903_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_1002), typeof(activity_1002_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_1302), typeof(activity_1302_drop_zone), 6, Kind.Timed)]
	[InlineData(typeof(Activity_1401), typeof(activity_1401_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_1403_item_8), typeof(activity_1403_item_8_drop_zone), 8, Kind.Fixed)]
	[InlineData(typeof(Activity_1502), typeof(activity_1502_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_1503_script), typeof(activity_1503_drop_zone), 4, Kind.Timed)]
	[InlineData(typeof(Activity_2002), typeof(activity_2002_drop_zone), 2, Kind.Timed)]
	[InlineData(typeof(Activity_2302), typeof(activity_2302_drop_zone), 6, Kind.Timed)]
	[InlineData(typeof(Activity_2401), typeof(activity_2401_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_2404), typeof(activity_2404_drop_zone), 3, Kind.Empties)]
	[InlineData(typeof(Activity_2502), typeof(activity_2502_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_2702), typeof(activity_2702_drop_zone), 4, Kind.Fixed)]
	[InlineData(typeof(Activity_2802), typeof(activity_2802_drop_zone), 6, Kind.Timed)]
	[InlineData(typeof(Activity_2901), typeof(activity_2901_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_3002), typeof(activity_3002_drop_zone), 3, Kind.Timed)]
	[InlineData(typeof(Activity_3004), typeof(activity_3004_drop_zone), 8, Kind.Fixed)]
	[InlineData(typeof(Activity_3302), typeof(activity_3302_drop_zone), 6, Kind.Timed)]
	[InlineData(typeof(Activity_3401), typeof(activity_3401_drop_zone), 2, Kind.Timed)]
	[InlineData(typeof(Activity_3502), typeof(activity_3502_drop_zone), 2, Kind.Timed)]
	[InlineData(typeof(Activity_3503), typeof(activity_3503_drop_zone), 4, Kind.Timed)]
	[InlineData(typeof(Activity_3701), typeof(activity_3701_drop_zone), 2, Kind.Fixed)]
	[InlineData(typeof(Activity_3802), typeof(activity_3802_drop_zone), 6, Kind.Timed)]
	[InlineData(typeof(Activity_3901), typeof(activity_3901_drop_zone), 2, Kind.Timed)]
	[InlineData(typeof(Activity_3903), typeof(activity_3903_drop_zone), 4, Kind.Timed)]
	[InlineData(typeof(Activity_4002), typeof(activity_4002_drop_zone), 4, Kind.Timed)]
	[InlineData(typeof(Activity_DragAndDrop_6), typeof(Activity_DragAndDrop_6_drop_zone), 6, Kind.Empties | Kind.SelfWired)]
	public void DropResetRevealSubmit(Type activityType, Type zoneType, int items, Kind kind)
	{
		Build(activityType, zoneType, items, (kind & Kind.SelfWired) != 0);
		Play(kind);
	}

	[Fact]
	public void A2603_DropAndDraw()
	{
		Build(typeof(Activity_2603), typeof(activity_2603_drop_zone), 6);
		for (int i = 1; i <= 6; i++)
			Set(activity, "itemprefab" + i + "1", prefabs[i - 1]);	// Reset refills the grid from itemprefab11..61
		GameObject cam = Make("Camera", root);
		Add<Camera>(cam);
		var pen = Add<OnScreenDrawing>(cam);
		Set(activity, "drawing", pen);
		UIButton draw = Button("ButtonDraw", root, activity, "OnStartDrawing");
		UIButton clear = Button("ButtonClear", root, activity, "OnClearDrawing");
		Play(Kind.Fixed);

		Click(draw);
		Host.Mouse(new Vector3(10, 10, 0), true);
		Frame();
		Host.Mouse(new Vector3(60, 10, 0), true);
		Frame();
		Assert.NotEmpty(Host.Drawn);
		Host.Mouse(new Vector3(60, 10, 0), false);
		Click(clear);
		Frame();
		Assert.Empty(Host.Drawn);
		Assert.False(pen.enabled);
	}

	// The harmless mistake: an item dropped on another's zone stays out of it, can be dragged again, and the
	// wrong clip plays.
	[Fact]
	public void WrongZone_ItemStaysInGrid()
	{
		Build(typeof(Activity_0401), typeof(activity_0401_drop_zone), 3);
		Open();
		UIHost.Drop(Item(2), zones[0]);
		Frame();
		Assert.Equal(0, zones[0].transform.childCount);
		Assert.Equal(3, grid.transform.childCount);
		Assert.True(Item(2).GetComponent<Collider>().enabled);
		Assert.Equal("wrong", LastPlayed);
		Assert.False(submit.isEnabled);
	}

	// Zones that serve no activity (keys only, or nothing), and the two whose host is written from its callers.
	[Theory]
	[InlineData(typeof(activity_1003_drop_zone), null, 3, true)]
	[InlineData(typeof(activity_1802_drop_zone), typeof(Activity_1802), 6, true)]
	[InlineData(typeof(activity_1901_drop_zone), typeof(Activity_1901), 3, true)]
	[InlineData(typeof(activity_1903_drop_zone), null, 3, false)]
	[InlineData(typeof(activity_2403_drop_zone), null, 4, true)]
	public void ZoneTakesItem(Type zoneType, Type hostType, int items, bool keeps)
	{
		Board(zoneType, items);
		if (hostType != null) {
			submit = Add<UIButton>(Make("ButtonSubmit", root));
			Set(root.AddComponent(hostType), "submitButton", submit);
		}
		Open();
		if (submit != null)
			Assert.False(submit.isEnabled);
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
		Board(typeof(activity_1403_drop_zone), 3);
		for (int i = 4; i <= 6; i++) {
			GameObject card = Host.Prefab("cards/card" + i);
			Add<BoxCollider>(card);
			var number = Add<activity_drag_item_number>(card);
			number.itemNumber = number.itemAddNumber = i;
			number.wrongAudio = Clip("wrong");
			zones.Add(Zone(typeof(activity_1403_drop_zone_number), i));
			NGUITools.AddChild(grid, card);
		}
		Open();
		DropAll();
		for (int i = 1; i <= 6; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("isItem" + i));
	}

	[Fact]
	public void ZoneOnly_WrongItemLeavesNoKey()
	{
		Board(typeof(activity_1003_drop_zone), 3);
		Open();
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
		Board(typeof(activity_2003_drop_zone), 4);
		for (int k = 5; k <= 20; k++) {
			prefabs.Add(ItemPrefab(k, (k - 1) % 4 + 1));
			NGUITools.AddChild(grid, prefabs[k - 1]);
		}
		Wire(typeof(Activity_2003_script));
		GameObject popup = Make("SuccessImage", root);
		UISprite face = Add<UISprite>(popup);
		var anim = Add<GEAnimNGUI>(popup);
		Set(activity, "SuccessImage", popup);
		Set(activity, "SuccessImageAni", anim);
		Set(activity, "correctSound", Clip("correct"));
		Set(activity, "wrongSound", Clip("sorry"));
		var slots = new UISprite[4][];
		for (int z = 0; z < 4; z++) {
			slots[z] = new UISprite[5];
			for (int s = 0; s < 5; s++) {
				slots[z][s] = Add<UISprite>(Make("Slot" + z + s, root));
				slots[z][s].spriteName = "2003_zone_mark";
			}
			Set(activity, "item" + (z + 1), slots[z]);
		}
		Open();
		Assert.False(popup.activeSelf);
		UIHost.Drop(Item(2), zones[0]);
		Frame();
		Assert.Equal(20, grid.transform.childCount);
		Assert.Equal("2003_zone_mark", slots[0][0].spriteName);
		Assert.Equal("wrong", LastPlayed);
		Assert.False(submit.isEnabled);

		int[] counts = { 2, 3, 5, 1 };
		for (int z = 0; z < 4; z++)
			for (int n = 0; n < counts[z]; n++) {
				UIHost.Drop(Item(z + 1), zones[z]);
				Frame();
				Assert.Equal("zone" + (z + 1), LastPlayed);
			}
		Assert.Equal(9, grid.transform.childCount);
		Assert.Equal("2003_item_03", slots[2][4].spriteName);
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
		Assert.Equal("2003_zone_mark", slots[2][4].spriteName);
		Assert.False(submit.isEnabled);
		UIHost.Drop(Item(1), zones[0]);
		Frame();
		Click(submit);
		Wait(0.5f);
		Assert.Equal("activity_popup_sorry", face.spriteName);
		Assert.Equal("sorry", LastPlayed);

		Click(reveal);
		Frame();
		Assert.Equal(9, grid.transform.childCount);
		Assert.Equal("2003_item_03", slots[2][4].spriteName);
		Assert.Equal("2003_zone_mark", slots[3][1].spriteName);
		Assert.False(submit.isEnabled);
	}
}
