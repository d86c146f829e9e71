using System;
using UnityEngine;

// The drag-and-drop boards (G1) as their popups hold them: registered before the plain popups of Prefabs.RegisterAll.
// Popups that pages open go under the name the page loads, the others under their class or zone class (`open`).
public static class DragAndDropBoards
{
	// The drop popups: the name, the zone class, the number of items (item k takes zone k).
	static readonly (string, Type, int)[] Drops = {
		("Activity_0302", typeof(activity_0302_drop_zone), 6), ("Activity_0401", typeof(activity_0401_drop_zone), 3),
		("Activity_0403", typeof(activity_0403_drop_zone), 3), ("Activity_0502", typeof(activity_0502_drop_zone), 3),
		("Activity_0503", typeof(activity_0503_drop_zone), 3), ("Activity_0802", typeof(activity_0802_drop_zone), 5),
		("Activity_0901", typeof(activity_0901_drop_zone), 3), ("Activity_0903", typeof(activity_0903_drop_zone), 3),
		("Activity_1002", typeof(activity_1002_drop_zone), 3), ("Activity_1302", typeof(activity_1302_drop_zone), 6),
		("Activity_1401", typeof(activity_1401_drop_zone), 3), ("Activity_1502", typeof(activity_1502_drop_zone), 3),
		("Activity_1503", typeof(activity_1503_drop_zone), 4), ("Activity_2002", typeof(activity_2002_drop_zone), 2),
		("Activity_2302", typeof(activity_2302_drop_zone), 6), ("Activity_2401", typeof(activity_2401_drop_zone), 3),
		("Activity_2404", typeof(activity_2404_drop_zone), 3), ("Activity_2502", typeof(activity_2502_drop_zone), 3),
		("Activity_2802", typeof(activity_2802_drop_zone), 6), ("Activity_2901", typeof(activity_2901_drop_zone), 3),
		("Activity_3002", typeof(activity_3002_drop_zone), 3), ("Activity_3004", typeof(activity_3004_drop_zone), 8),
		("Activity_3302", typeof(activity_3302_drop_zone), 6), ("Activity_3401", typeof(activity_3401_drop_zone), 2),
		("Activity_3502", typeof(activity_3502_drop_zone), 2), ("Activity_3503", typeof(activity_3503_drop_zone), 4),
		("Activity_3802", typeof(activity_3802_drop_zone), 6), ("Activity_3901", typeof(activity_3901_drop_zone), 2),
		("Activity_3903", typeof(activity_3903_drop_zone), 4), ("Activity_4002", typeof(activity_4002_drop_zone), 4),
		("Activity_0303", typeof(activity_0303_drop_zone), 6), ("Activity_0303_item7", typeof(activity_0303_item7_drop_zone), 7),
		("Activity_0504_01", typeof(activity_0504_01_drop_zone), 5), ("Activity_0504_02", typeof(activity_0504_02_drop_zone), 4),
		("Activity_0803", typeof(activity_0803_drop_zone), 10), ("Activity_1403_item_8", typeof(activity_1403_item_8_drop_zone), 8),
		("Activity_2702", typeof(activity_2702_drop_zone), 4), ("Activity_3701", typeof(activity_3701_drop_zone), 2),
	};

	// The boards of zones that no activity reads: the zone class names the popup.
	static readonly (Type, int)[] ZoneBoards = {
		(typeof(activity_1003_drop_zone), 3), (typeof(activity_1903_drop_zone), 3), (typeof(activity_2403_drop_zone), 4),
	};

	public static void Register()
	{
		// Each popup in Drops gets as many items and zones as its count, with item k numbered k so
		// it takes zone k. Activity_0803, for example, lays out item1..item10 and zone1..zone10.
		foreach (var (name, zoneType, items) in Drops)
			Fill(Drop(name, zoneType, items, true));
		// This board is laid out unwired: its Submit, Reveal and Reset buttons keep no handler
		// until the activity adds its own.
		Fill(Drop("Activity_DragAndDrop_6", typeof(Activity_DragAndDrop_6_drop_zone), 6, false));
		// The right clip also goes under the path common/sound/correctSound, for code that loads
		// it by that path.
		Host.Register("common/sound/correctSound", Host.Clip("right", 1f));
		Hosted("Activity_1802", typeof(activity_1802_drop_zone), 6);
		Hosted("Activity_1901", typeof(activity_1901_drop_zone), 3);
		Drawing();
		Cookies();
		foreach (var (zoneType, items) in ZoneBoards)
			Zones(zoneType, items);
		Plate();
	}

	static void Fill(MonoBehaviour activity) { Prefabs.Fill(activity, activity.gameObject); }

	// The items and zones of a popup: the grid (the activity's activityGrid) holds item k, a copy of the item
	// prefab that itemprefabK and itemprefabK_s name; zone k under the root (zoneK) carries the zone class and
	// takes item k.
	public static GameObject Board(GameObject root, MonoBehaviour activity, Type zoneType, int items)
	{
		GameObject grid = Grid(root);
		Prefabs.Set(activity, "activityGrid", grid);
		for (int k = 1; k <= items; k++) {
			GameObject prefab = Item(root, typeof(activity_drag_item), k, k);
			Prefabs.Set(activity, "itemprefab" + k, prefab);
			// itemprefabK and itemprefabK_s hold the same prefab.
			Prefabs.Set(activity, "itemprefab" + k + "_s", prefab);
			Prefabs.Set(activity, "zone" + k, Zone(root, zoneType, k));
		}
		return grid;
	}

	static GameObject Grid(GameObject root)
	{
		GameObject grid = Prefabs.Child(root, "Grid");
		grid.AddComponent<UIGrid>();
		return grid;
	}

	// Item k in the popup's grid and its prefab (Activity/prefabs/<popup>/itemK): the drag class (a number
	// card's itemAddNumber too) taking zone `number`, and the wrong clip. Returns the prefab.
	static GameObject Item(GameObject root, Type drag, int k, int number)
	{
		// Item needs the Grid child to exist already. Grid(root) runs first in Board and in Zones;
		// without it, Find returns null and this line throws.
		Drag(Prefabs.Child(root.transform.Find("Grid").gameObject, "item" + k), drag, number);
		// There are two copies of item k. One is put in the grid now; the other is the prefab
		// under Activity/prefabs/<root name>/itemK, which the activity instantiates again on Reset
		// or Reveal.
		return Drag(Host.Prefab(Path(root) + "item" + k), drag, number);
	}

	static GameObject Drag(GameObject item, Type drag, int number)
	{
		// The sprite takes the object's name, itemK.
		item.AddComponent<UISprite>().spriteName = item.name;
		item.AddComponent<BoxCollider>();
		Component script = item.AddComponent(drag);
		// Both numbers go on every drag class. A number card reads itemAddNumber as well as
		// itemNumber.
		Prefabs.Set(script, "itemNumber", number);
		Prefabs.Set(script, "itemAddNumber", number);
		Prefabs.Set(script, "wrongAudio", Host.Clip("wrong", 1f));
		return item;
	}

	static string Path(GameObject root) { return "Activity/prefabs/" + root.name + "/"; }

	// Zone k: the zone class taking item k, a copy of placedK where it keeps one, the clip zoneK.
	static GameObject Zone(GameObject root, Type zoneType, int number)
	{
		GameObject zone = Prefabs.Child(root, "zone" + number);
		zone.AddComponent<BoxCollider>();
		Component script = zone.AddComponent(zoneType);
		Prefabs.Set(script, "itemNumber", number);
		// The zone copies placedK from the same folder as the items.
		Prefabs.Set(script, "droppedItemPrefab", Host.Prefab(Path(root) + "placed" + number));
		Prefabs.Set(script, "rightAudio", Host.Clip("zone" + number, 1f));
		return zone;
	}

	// A drop popup: the keyed board, the tick (spelt "SucessImage", as DragAndDrop_6 finds it), the clip right.
	static MonoBehaviour Drop(string name, Type zoneType, int items, bool wired)
	{
		MonoBehaviour activity = Keyed(name, zoneType, items, wired);
		Prefabs.Set(activity, "correctImage", Prefabs.Child(activity.gameObject, "SucessImage"));
		Prefabs.Set(activity, "rightAudio", Host.Clip("right", 1f));
		return activity;
	}

	// An activity popup with its board, Submit, Reveal and Reset (wired to their handlers, or left to an
	// activity that wires them itself) and its sound buttons.
	static MonoBehaviour Keyed(string name, Type zoneType, int items, bool wired)
	{
		MonoBehaviour activity = Prefabs.Activity("Activity/prefabs/" + name);
		Board(activity.gameObject, activity, zoneType, items);
		foreach (string key in new[] { "Submit", "Reveal", "Reset" }) {
			UIButton button = Prefabs.Button(activity.gameObject, "Button" + key, activity, "OnButton" + key);
			// The button is still made and stored, but its onClick is emptied, so a click calls
			// nothing until the activity wires it.
			if (!wired)
				button.onClick.Clear();
			// The field name is the key in lower case plus "Button": "Submit" gives submitButton,
			// matching the activities' submitButton, revealButton and resetButton.
			Prefabs.Set(activity, key.ToLower() + "Button", button);
		}
		Sounds(activity);
		return activity;
	}

	// Sound button k (ButtonSoundK, with the collider a dragged item switches off) plays audioclip_0K, the clip
	// soundK: wired to OnButtonSoundK, or to OnButtonSound and tagged "K".
	static void Sounds(MonoBehaviour activity)
	{
		Type type = activity.GetType();
		// The name is "audioclip_0" plus k, so k = 1 gives audioclip_01. Counting stops at the
		// first k with no such public field, and each clip k found is set to the clip soundK.
		for (int k = 1; type.GetField("audioclip_0" + k) != null; k++) {
			Prefabs.Set(activity, "audioclip_0" + k, Host.Clip("sound" + k, 1f));
			// An activity with OnButtonSound(GameObject), like Activity_0302, reads the tag. One
			// with OnButtonSound1..N, like Activity_0403, gets one handler per button.
			UIButton button = type.GetMethod("OnButtonSound") != null
				? Prefabs.Tagged(activity.gameObject, "ButtonSound" + k, k.ToString(), activity, "OnButtonSound")
				: Prefabs.Button(activity.gameObject, "ButtonSound" + k, activity, "OnButtonSound" + k);
			button.gameObject.AddComponent<BoxCollider>();
		}
	}

	// Activity_1802 and 1901, written from their callers: the board, and the Submit button the last drop enables.
	static void Hosted(string name, Type zoneType, int items)
	{
		MonoBehaviour activity = Prefabs.Activity("Activity/prefabs/" + name);
		Board(activity.gameObject, activity, zoneType, items);
		// Only Submit is laid out here; these popups get no Reveal or Reset.
		Prefabs.Set(activity, "submitButton", Prefabs.Child(activity.gameObject, "ButtonSubmit").AddComponent<UIButton>());
	}

	// Activity_2603: a drop popup whose Reset refills the grid from itemprefabK1, and a pen on a camera with the
	// buttons that start and clear the drawing.
	static void Drawing()
	{
		MonoBehaviour activity = Drop("Activity_2603", typeof(activity_2603_drop_zone), 6, true);
		GameObject root = activity.gameObject;
		// The field name is k followed by 1, so k = 2 gives itemprefab21, loaded from
		// Activity/prefabs/<root name>/item2.
		for (int k = 1; k <= 6; k++)
			Prefabs.Set(activity, "itemprefab" + k + "1", Resources.Load(Path(root) + "item" + k));
		ActivityBoards.Drawing(activity);
		// Fill is called here rather than in Register so that it comes after the drawing and the
		// itemprefabK1 fields are set.
		Fill(activity);
	}

	// Activity_2003_script, cookies into four bowls: cookie k (1..20) takes bowl (k-1)%4+1; bowl z shows five
	// slots (SlotZS, item1..4); the popup SuccessImage says right (clip correct) or sorry (clip sorry).
	static void Cookies()
	{
		MonoBehaviour activity = Keyed("Activity_2003_script", typeof(activity_2003_drop_zone), 4, true);
		GameObject root = activity.gameObject;
		// Keyed has already laid out cookies 1..4 onto bowls 1..4. Cookies 5..20 follow the same
		// cycle: k = 5 gives bowl 1, k = 8 gives bowl 4, and k = 9 gives bowl 1 again.
		for (int k = 5; k <= 20; k++)
			Prefabs.Set(activity, "itemprefab" + k, Item(root, typeof(activity_drag_item), k, (k - 1) % 4 + 1));
		for (int z = 1; z <= 4; z++) {
			var slots = new UISprite[5];
			for (int s = 0; s < 5; s++) {
				// Slot names join the bowl and slot numbers, so z = 2, s = 0 gives Slot20; s runs
				// from 0 to 4.
				slots[s] = Prefabs.Child(root, "Slot" + z + s).AddComponent<UISprite>();
				slots[s].spriteName = "2003_zone_mark";
			}
			// The activity's itemZ field holds that bowl's five slot sprites.
			Prefabs.Set(activity, "item" + z, slots);
		}
		Prefabs.SuccessImage(activity);
		Prefabs.Set(activity, "correctSound", Host.Clip("correct", 1f));
		Prefabs.Set(activity, "wrongSound", Host.Clip("sorry", 1f));
		Fill(activity);
	}

	// A board of zones with no activity, opened under the zone class's name: item k and zone k.
	static GameObject Zones(Type zoneType, int items)
	{
		// There is no activity script, so only the zones and items exist and nothing is set into
		// fields.
		GameObject root = Prefabs.Popup("Activity/prefabs/" + zoneType.Name);
		Grid(root);
		for (int k = 1; k <= items; k++) {
			Item(root, typeof(activity_drag_item), k, k);
			Zone(root, zoneType, k);
		}
		return root;
	}

	// The plate (activity_1403_drop_zone): plain items onto zones 1..3, number cards (itemAddNumber k) onto the
	// number zones 4..6.
	static void Plate()
	{
		GameObject root = Zones(typeof(activity_1403_drop_zone), 3);
		// The grid from Zones is already there, so these items go into it after the three plain
		// ones.
		for (int k = 4; k <= 6; k++) {
			// Number card k has both itemNumber and itemAddNumber set to k, and it takes number
			// zone k.
			Item(root, typeof(activity_drag_item_number), k, k);
			Zone(root, typeof(activity_1403_drop_zone_number), k);
		}
	}
}
