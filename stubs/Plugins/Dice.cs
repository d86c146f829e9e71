// Small replacement for the Dice asset (dice thrown with physics): a thrown die lands on a face chosen at
// random, and Count/AsInt report the dice on the table.
using System.Collections.Generic;
using UnityEngine;

public static class Dice
{
	static readonly List<KeyValuePair<GameObject, int>> rolled = new List<KeyValuePair<GameObject, int>>();

	public static GameObject prefab(string name, Vector3 position, Vector3 rotation, Vector3 scale, string mat)
	{
		var die = new GameObject(name);
		die.transform.position = position;
		die.transform.eulerAngles = rotation;
		die.transform.localScale = scale;
		die.AddComponent<Rigidbody>();
		return die;
	}

	public static void Roll(string roll, string mat, Vector3 spawnPoint, Vector3 force)
	{
		int count = int.Parse(roll.Substring(0, roll.IndexOf('d')));
		string type = roll.Substring(roll.IndexOf('d'));
		for (int i = 0; i < count; i++)
			rolled.Add(new KeyValuePair<GameObject, int>(prefab(type, spawnPoint, Vector3.zero, Vector3.one, mat), Random.Range(1, 7)));
	}

	public static int Count(string type)
	{
		int n = 0;
		foreach (var die in rolled)
			if (die.Key != null && die.Key.name.StartsWith(type))
				n++;
		return n;
	}

	public static int AsInt(string type)
	{
		int sum = 0;
		foreach (var die in rolled)
			if (die.Key != null && die.Key.name.StartsWith(type))
				sum += die.Value;
		return sum;
	}

	public static void Clear()
	{
		foreach (var die in rolled)
			Object.Destroy(die.Key);
		rolled.Clear();
	}
}
