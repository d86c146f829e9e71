// Host-side members of the plug-in replacements: what the program playing Unity's part calls to deliver
// NGUI's pointer events (a click, a drag dropped onto a zone) and typing, and to see where the animated
// elements stand.
using UnityEngine;

public static class UIHost
{
	public static bool Click(GameObject go)
	{
		if (!Takes(go))
			return false;
		go.SendMessage("OnClick", null);
		return true;
	}

	public static void Drop(GameObject item, GameObject zone)
	{
		item.SendMessage("OnPress", true);
		UICamera.lastHit = new RaycastHit { collider = zone.GetComponent<Collider>() };
		item.SendMessage("OnPress", false);
		zone.SendMessage("OnDrop", item);
	}

	// Typing into an input: its label takes the text, then the handlers wired to it run.
	public static void Type(UIInput input, string text)
	{
		input.label.text = text;
		EventDelegate.Execute(input.onChange);
	}

	public static bool IsIn(GEAnimNGUI element) { return element.movedOut != true; }
	public static bool Playing(TextFx.TextFxNGUI text) { return text.AnimationManager.playing; }

	static bool Takes(GameObject go)
	{
		Collider c = go.GetComponent<Collider>();
		if (!go.activeInHierarchy || c != null && !c.enabled)
			return false;
		Transform root = go.transform;
		while (root.parent != null)
			root = root.parent;
		UICamera cam = root.GetComponentInChildren<UICamera>();
		return cam == null || cam.enabled;
	}
}
