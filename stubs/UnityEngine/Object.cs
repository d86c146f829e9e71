// Stand-in for the Unity engine (UnityEngine.dll): Object, its life and death, and Instantiate.
// Only what the e-book's scripts call, computed for real; no renderer, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object o) { return this == (o as Object); }

		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

		/// <summary>
		/// Gives only the name here, unlike Unity, whose ToString also appends the object's type in
		/// parentheses.
		/// </summary>
		public override string ToString() { return name; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Scene.destroys.Add(new KeyValuePair<Object, double>(obj, Scene.time + t));
		}

		public static void DestroyObject(Object obj) { Destroy(obj); }

		public static Object Instantiate(Object original) { return Clone(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Clone(original);
			GameObject go = Owner(copy);
			if (go != null) {
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		static GameObject Owner(Object o)
		{
			Component c = o as Component;
			return c != null ? c.gameObject : o as GameObject;
		}

		static Object Clone(Object original)
		{
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = Owner(original);
			if (go == null)
				return (Object)original.MemberwiseClone();
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(go, map);
			copy.name = go.name + "(Clone)";
			foreach (var pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, map);
			copy.Awaken();
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject go, Dictionary<object, object> map)
		{
			var copy = new GameObject(go.name);
			copy.tag = go.tag;
			copy.layer = go.layer;
			copy.activeSelfField = go.activeSelfField;
			map[go] = copy;
			map[go.transform] = copy.transform;
			foreach (Component c in go.components)
				if (!(c is Transform))
					map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (Transform child in go.transform)
				CopyTree(child.gameObject, map).transform.Link(copy.transform);
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f))
						f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
				return false;
			// A private field declared in a type outside this assembly and Plugins is not copied
			// here, even when marked SerializeField, while Unity copies such fields into the
			// clone.
			return f.IsPublic || Stub(f.DeclaringType);
		}

		static bool Stub(Type t) { return t.Assembly == typeof(Object).Assembly || t.Assembly.GetName().Name == "Plugins"; }

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType)
				return value;
			object mapped;
			if (map.TryGetValue(value, out mapped))
				return mapped;
			if (value is Object)
				return value;
			Type type = value.GetType();
			if (value is Array) {
				var array = (Array)((Array)value).Clone();
				for (int i = 0; i < array.Length; i++)
					array.SetValue(CopyValue(array.GetValue(i), map), i);
				return array;
			}
			if (value is IList && type.IsGenericType) {
				var list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					list.Add(CopyValue(item, map));
				return list;
			}
			// Other reference values come back shared with the original here, unlike Unity, which
			// gives a serializable class instance its own copy in the clone.
			if (!Stub(type))
				return value;
			object copy = RuntimeHelpers.GetUninitializedObject(type);
			map[value] = copy;
			CopyFields(value, copy, map);
			return copy;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		/// <summary>
		/// The bounds are dropped in this stub, unlike Unity, which keeps them in the attribute's
		/// min and max fields.
		/// </summary>
		public RangeAttribute(float min, float max) {}
	}
}
