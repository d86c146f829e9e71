// Small replacement for iTween (tweening for Unity): MoveTo and MoveFrom move an object over "time" seconds,
// then send "oncomplete" to "oncompletetarget".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;
	GameObject completeTarget;
	string complete;

	public static void MoveTo(GameObject target, Hashtable args) { Move(target, target.transform.position, Position(target, args), args); }

	public static void MoveFrom(GameObject target, Hashtable args) { Move(target, Position(target, args), target.transform.position, args); }

	static Vector3 Position(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		return new Vector3(args.ContainsKey("x") ? (float)args["x"] : p.x, args.ContainsKey("y") ? (float)args["y"] : p.y, args.ContainsKey("z") ? (float)args["z"] : p.z);
	}

	static void Move(GameObject target, Vector3 from, Vector3 to, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = to;
		tween.duration = args.ContainsKey("time") ? (float)args["time"] : 1f;
		tween.completeTarget = args["oncompletetarget"] as GameObject ?? target;
		tween.complete = args["oncomplete"] as string;
		target.transform.position = from;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		// This stub blends linearly; real iTween applies an easing curve, which is not linear by
		// default, and honours many more arguments.
		transform.position = Vector3.Lerp(from, to, elapsed / duration);
		if (elapsed < duration)
			return;
		Destroy(this);
		if (complete != null)
			completeTarget.SendMessage(complete, null);
	}
}
