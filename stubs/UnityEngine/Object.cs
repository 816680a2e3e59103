// Stand-in for Unity's engine: the object model (Object, Component, Behaviour), destruction that makes an
// object compare equal to null, and Instantiate, which clones a whole hierarchy the way Unity's serializer does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Equality treats a destroyed object as null. Instantiate rebuilds a GameObject tree component
	/// by component, then copies serialized field values, redirecting references into the tree to
	/// the copies. Objects that are not part of a GameObject are copied shallowly.
	/// </summary>
	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal string objName = "";
		internal bool destroyed;

		public string name
		{
			get { var c = this as Component; return c != null ? c.gameObject.objName : objName; }
			set { var c = this as Component; if (c != null) c.gameObject.objName = value; else objName = value; }
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// Unity's rule: a destroyed object equals null; two live objects are equal only when they are the same
		static bool Same(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null), bNull = ReferenceEquals(b, null);
			if (aNull && bNull) return true;
			if (bNull) return a.destroyed;
			if (aNull) return b.destroyed;
			return ReferenceEquals(a, b);
		}
		public static bool operator ==(Object a, Object b) { return Same(a, b); }
		public static bool operator !=(Object a, Object b) { return !Same(a, b); }
		public static implicit operator bool(Object o) { return !Same(o, null); }
		public override bool Equals(object other) { return (other == null || other is Object) && Same(this, other as Object); }
		public override int GetHashCode() { return id; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			EngineHost.ScheduleDestroy(obj, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null) go.keep = true;
		}

		public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }

		// ---- cloning ----

		static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			GameObject root = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (root == null)
			{
				// This is a shallow copy, so reference fields stay shared with the original,
				// whereas Unity's Instantiate copies the object's serialized data.
				var copy = (Object)original.MemberwiseClone();
				copy.id = ++lastId;
				copy.objName = original.objName + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<KeyValuePair<Component, Component>>();
			var made = new List<GameObject>();
			GameObject clone = CloneTree(root, null, map, pairs, made);
			clone.objName = root.objName + "(Clone)";
			clone.transform.localPosition = placed ? position : root.transform.position;
			clone.transform.localRotation = placed ? rotation : root.transform.rotation;
			clone.transform.localScale = root.transform.localScale;
			foreach (var p in pairs) { CopyFields(p.Key, p.Value, map); p.Value.AfterClone(); }
			foreach (var go in made) EngineHost.WakeObject(go);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map,
			List<KeyValuePair<Component, Component>> pairs, List<GameObject> made)
		{
			var dst = new GameObject(src.objName);
			made.Add(dst);
			dst.tag = src.tag;
			dst.selfActive = src.selfActive;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			if (parent != null) dst.transform.Attach(parent);
			foreach (var c in src.comps)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				dst.Attach(n);
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in src.transform) CloneTree(child.gameObject, dst.transform, map, pairs, made);
			return dst;
		}

		// The clone gets what Unity would serialize: public and [SerializeField] fields of game classes (all fields
		// of the stand-ins' own components), with references into the cloned hierarchy pointed at the copies.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour) ((Behaviour)dst).enabled = ((Behaviour)src).enabled;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool stub = t.Assembly == typeof(Object).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!stub && !Serialized(f)) continue;
					object v; 
					if (CopyValue(f.GetValue(src), map, stub, 0, out v)) f.SetValue(dst, v);
				}
			}
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}

		// false: Unity would not serialize the value, the clone keeps its own
		static bool CopyValue(object v, Dictionary<Object, Object> map, bool stub, int depth, out object result)
		{
			result = v;
			// A null value stays null in this stub, while Unity's serializer gives a null field of
			// a serializable class type a new instance in the clone.
			if (v == null) return true;
			var o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; if (map.TryGetValue(o, out m)) result = m; return true; }
			Type t = v.GetType();
			if (t.IsValueType || v is string) return true;
			if (depth > 7) return stub;
			if (t.IsArray)
			{
				var a = (Array)v;
				var n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e; CopyValue(a.GetValue(i), map, true, depth + 1, out e); n.SetValue(e, i); }
				result = n;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var n = (IList)Activator.CreateInstance(t);
				foreach (var e in (IList)v) { object c; CopyValue(e, map, true, depth + 1, out c); n.Add(c); }
				result = n;
				return true;
			}
			string asm = t.Assembly.GetName().Name;
			if (t.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) && t.Assembly != typeof(object).Assembly && !asm.StartsWith("System"))
			{
				object n = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
					foreach (var f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object c;
						if (Serialized(f) && CopyValue(f.GetValue(v), map, false, depth + 1, out c)) f.SetValue(n, c);
					}
				result = n;
				return true;
			}
			return stub;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		internal virtual void OnAdded() { }
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				var mb = this as MonoBehaviour;
				if (mb != null && !destroyed) EngineHost.EnabledChanged(mb);
			}
		}
	}
}
