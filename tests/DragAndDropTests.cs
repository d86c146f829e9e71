using System;
using UnityEngine;
using Xunit;

// G1: items dragged from the grid onto drop zones; Submit, Reveal and Reset.
public class DragAndDropTests : Stage
{
	MonoBehaviour activity;
	GameObject grid, correct;
	GameObject[] zones;
	UIButton submit, reveal, reset;

	// The activity as its prefab holds it: the grid of items, the zones under the activity, the buttons.
	void Build(Type activityType, Type zoneType, int items)
	{
		GameObject root = Make("Activity");
		Add<AudioSource>(root);
		activity = (MonoBehaviour)root.AddComponent(activityType);
		grid = Make("Grid", root);
		Add<UIGrid>(grid);
		correct = Make("CorrectImage", root);
		submit = Button("ButtonSubmit", root, activity, "OnButtonSubmit");
		reveal = Button("ButtonReveal", root, activity, "OnButtonReveal");
		reset = Button("ButtonReset", root, activity, "OnButtonReset");
		Set(activity, "activityGrid", grid);
		Set(activity, "correctImage", correct);
		Set(activity, "submitButton", submit);
		Set(activity, "revealButton", reveal);
		Set(activity, "resetButton", reset);
		Set(activity, "rightAudio", Clip("right"));
		zones = new GameObject[items];
		for (int i = 1; i <= items; i++) {
			GameObject item = Host.Prefab("items/item" + i);
			Add<UISprite>(item);
			Add<BoxCollider>(item);
			var drag = Add<activity_drag_item>(item);
			drag.itemNumber = i;
			drag.wrongAudio = Clip("wrong");
			GameObject placed = Host.Prefab("items/placed" + i);
			Add<UISprite>(placed);
			zones[i - 1] = Make("Zone" + i, root);
			Add<BoxCollider>(zones[i - 1]);
			Component zone = zones[i - 1].AddComponent(zoneType);
			Set(zone, "itemNumber", i);
			Set(zone, "droppedItemPrefab", placed);
			Set(zone, "rightAudio", Clip("zone" + i));
			Set(activity, "itemprefab" + i, item);
			Set(activity, "zone" + i, zones[i - 1]);
			NGUITools.AddChild(grid, item);
		}
		Frame();
	}

	GameObject Item(int number)
	{
		foreach (Transform t in grid.transform)
			if (t.GetComponent<activity_drag_item>().itemNumber == number)
				return t.gameObject;
		return null;
	}

	void DropAll()
	{
		for (int i = 1; i <= zones.Length; i++) {
			UIHost.Drop(Item(i), zones[i - 1]);
			Frame();
		}
	}

	[Fact]
	public void A0401_DropSubmitReveal()
	{
		Build(typeof(Activity_0401), typeof(activity_0401_drop_zone), 3);
		Assert.False(submit.isEnabled);

		UIHost.Drop(Item(1), zones[0]);
		Frame();
		Assert.Equal(1, zones[0].transform.childCount);
		Assert.Equal(2, grid.transform.childCount);
		Assert.Equal("zone1", LastPlayed);
		Assert.False(submit.isEnabled);

		Click(reveal);
		foreach (GameObject zone in zones)
			Assert.Equal(1, zone.transform.childCount);
		Assert.Equal(0, grid.transform.childCount);

		Click(reset);
		Frame();
		Assert.Equal(3, grid.transform.childCount);
		DropAll();
		Assert.True(submit.isEnabled);
		Assert.Equal(0, grid.transform.childCount);

		Click(submit);
		Assert.True(correct.activeSelf);
		Assert.Equal("right", LastPlayed);
		Wait(4.2f);
		Assert.False(correct.activeSelf);
	}
}
