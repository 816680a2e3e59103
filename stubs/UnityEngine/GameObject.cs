// Stand-in for Unity's engine: GameObject, its components and Unity 4's active state (activeSelf versus
// activeInHierarchy, with Awake/OnEnable/OnDisable when the hierarchy's activeness changes).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// FindWithTag returns null for any tag that matches no active object, whether or not that tag
	/// is defined, whereas Unity throws for a tag that is not defined.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool selfActive = true, keep;
		readonly Transform tr;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			objName = name;
			EngineHost.objects.Add(this);
			tr = new Transform();
			Attach(tr);
		}

		public Transform transform { get { return tr; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return selfActive && !destroyed && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); }
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			var before = EngineHost.Snapshot(this);
			selfActive = value;
			EngineHost.ApplyActivation(before);
		}

		public void SetActiveRecursively(bool state)
		{
			var before = EngineHost.Snapshot(this);
			foreach (var p in before) p.Key.selfActive = state;
			EngineHost.ApplyActivation(before);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in comps) { var t = c as T; if (t != null) return t; }
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (var c in comps) if (c.GetType().Name == type) return c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			var list = new List<T>();
			foreach (var c in comps) { var t = c as T; if (t != null) list.Add(t); }
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			c.OnAdded();
			var mb = c as MonoBehaviour;
			if (mb != null) EngineHost.Wake(mb);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
			var mb = c as MonoBehaviour;
			if (mb != null) EngineHost.behaviours.Add(mb);
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (var go in EngineHost.objects) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}
}
