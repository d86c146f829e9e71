using System;
using UnityEngine;

// The drag-and-drop boards (G1) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
public static class DragAndDropBoards
{
	public static void Register()
	{
	}

	// The items and zones of a popup: the grid (the activity's activityGrid) holds item k, a copy of the item
	// prefab that itemprefabK names; zone k under the root (zoneK) carries the zone class and takes item k.
	public static GameObject Board(GameObject root, MonoBehaviour activity, Type zoneType, int items)
	{
		string path = "Activity/prefabs/" + root.name + "/";
		GameObject grid = Prefabs.Child(root, "Grid");
		grid.AddComponent<UIGrid>();
		Prefabs.Set(activity, "activityGrid", grid);
		for (int k = 1; k <= items; k++) {
			GameObject prefab = Item(Host.Prefab(path + "item" + k), k);
			Item(Prefabs.Child(grid, "item" + k), k);
			Prefabs.Set(activity, "itemprefab" + k, prefab);
			Prefabs.Set(activity, "zone" + k, Zone(root, zoneType, k, Host.Prefab(path + "placed" + k)));
		}
		return grid;
	}

	static GameObject Item(GameObject item, int number)
	{
		item.AddComponent<UISprite>().spriteName = item.name;
		item.AddComponent<BoxCollider>();
		activity_drag_item drag = item.AddComponent<activity_drag_item>();
		drag.itemNumber = number;
		drag.wrongAudio = Host.Clip("wrong", 1f);
		return item;
	}

	static GameObject Zone(GameObject root, Type zoneType, int number, GameObject placed)
	{
		GameObject zone = Prefabs.Child(root, "zone" + number);
		zone.AddComponent<BoxCollider>();
		Component script = zone.AddComponent(zoneType);
		Prefabs.Set(script, "itemNumber", number);
		Prefabs.Set(script, "droppedItemPrefab", placed);
		Prefabs.Set(script, "rightAudio", Host.Clip("zone" + number, 1f));
		return zone;
	}
}
