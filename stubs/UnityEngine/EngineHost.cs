// Stand-in for Unity's engine: the player loop and the host-facing surface. The host (example/, tests) registers
// scenes, steps frames, passes input on and reads what each frame showed; nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		// ---- settings (host) ----
		public static int ScreenWidth = 960, ScreenHeight = 640;
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static float FrameTime = 1f / 30f;

		public interface IShown { string ShownText { get; } }

		// ---- state ----
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		internal static float time, deltaTime, timeScale = 1f;
		internal static int building;
		static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static List<Action> later = new List<Action>();
		static Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		internal static int pendingLevel = -1, pendingDelay;
		static Vector2? click;
		static List<string> shown = new List<string>();
		static List<string> notes = new List<string>();

		public static bool QuitRequested { get; internal set; }
		public static List<string> Shown { get { return shown; } }
		public static List<string> Notes { get { return notes; } }
		public static void Note(string line) { notes.Add(line); }
		public static void Later(Action action) { later.Add(action); }

		public static void Reset(string prefsPath, int seed)
		{
			foreach (var go in objects) { go.destroyed = true; foreach (var c in go.comps) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear(); later.Clear(); scenes.Clear();
			pendingLevel = -1; building = 0;
			frame = 0; time = deltaTime = 0f; timeScale = 1f;
			click = null; shown.Clear(); notes.Clear(); QuitRequested = false;
			Random.seed = seed;
			PlayerPrefs.Load(prefsPath);
			Input.Reset();
			Physics.Reset();
			Resources.Reset();
			AudioListener.volume = 1f;
			RenderSettings.Reset();
			GuiFrame.Begin(null); GuiFrame.Begin(null);
			Social.Reset(); AndroidJavaObject.Reset(); FB.Reset();
		}

		// ---- scenes ----
		public static void RegisterScene(int index, string name, Action build) { scenes[index] = new KeyValuePair<string, Action>(name, build); }
		public static void LoadScene(string name) { Application.LoadLevel(name); }

		internal static int SceneIndex(string name)
		{
			foreach (var s in scenes) if (s.Value.Key == name) return s.Key;
			Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			return -1;
		}

		internal static void RequestLoad(int index, int delay)
		{
			if (!scenes.ContainsKey(index)) { Debug.LogError("Level " + index + " couldn't be loaded."); return; }
			pendingLevel = index;
			pendingDelay = delay;
		}

		static void ApplyLoad()
		{
			if (pendingLevel < 0) return;
			if (pendingDelay-- > 0) return;
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (var go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
			var old = new HashSet<GameObject>(objects);
			building++;
			try { scenes[index].Value(); }
			finally { building--; }
			// as in Unity, the whole scene exists before its first Awake
			foreach (var go in objects.ToArray()) if (!old.Contains(go)) WakeObject(go);
		}

		// ---- frames ----
		public static void Step()
		{
			frame++;
			var now = later; later = new List<Action>();
			foreach (var a in now) a();
			ApplyLoad();
			Input.Update();
			// Every frame lasts exactly FrameTime scaled by timeScale, unlike Unity, where
			// deltaTime follows the real time the frame took.
			deltaTime = FrameTime * timeScale;
			time += deltaTime;

			RunStarts();
			foreach (var mb in behaviours.ToArray()) if (Runs(mb)) Call(mb, Messages(mb).update);
			foreach (var co in coroutines.ToArray()) if (Waiting(co)) Advance(co);
			RunStarts();
			foreach (var mb in behaviours.ToArray()) if (Runs(mb)) Call(mb, Messages(mb).lateUpdate);
			if (timeScale > 0f) Physics.Triggers();

			GuiFrame.Begin(click);
			click = null;
			foreach (var mb in behaviours.ToArray()) if (Runs(mb)) Call(mb, Messages(mb).onGUI);
			Record();

			foreach (var co in coroutines.ToArray()) if (co.endOfFrame && !co.done) { co.endOfFrame = false; if (Alive(co)) Advance(co); }
			coroutines.RemoveAll(c => c.done);
			DestroyDue();
		}

		static void Record()
		{
			shown.Clear();
			foreach (var go in objects)
				if (go.objName.StartsWith("Panel_") && go.activeInHierarchy) shown.Add(go.objName);
			foreach (var go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.comps)
				{
					var s = c as IShown;
					if (s == null || (c is Behaviour && !((Behaviour)c).enabled)) continue;
					string text = s.ShownText;
					if (!string.IsNullOrEmpty(text)) shown.Add(go.objName + ": " + text);
				}
			}
			shown.AddRange(GuiFrame.Lines);
		}

		// ---- input ----
		public static void TouchBegin(Vector2 screenPos) { Input.Queue(TouchPhase.Began, screenPos); }
		public static void TouchMove(Vector2 screenPos) { Input.Queue(TouchPhase.Moved, screenPos); }
		public static void TouchEnd() { Input.Queue(TouchPhase.Ended, Vector2.zero); }
		public static void Click(float x, float y) { click = new Vector2(x, y); }
		public static bool Press(string text)
		{
			Rect r;
			if (!GuiFrame.TryFind(text, out r)) return false;
			Click(r.center.x, r.center.y);
			return true;
		}
		public static void PressKey(KeyCode key) { Input.QueueKey(key); }

		// ---- services for other stand-ins ----
		public static GameObject Find(string name)
		{
			foreach (var go in objects) if (go.objName == name && go.activeInHierarchy) return go;
			return null;
		}

		// SendMessage: the named method (public or private) on every script of an active object
		public static void Send(GameObject target, string method, object arg = null)
		{
			if (target == null || !target.activeInHierarchy) return;
			foreach (var c in target.comps.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				var m = Find(mb.GetType(), method, arg != null ? 1 : 0) ?? Find(mb.GetType(), method, arg != null ? 0 : 1);
				// A script without the method is passed over silently; Unity's SendMessage by
				// default logs an error when no script on the object receives it.
				if (m == null) continue;
				Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
			}
		}

		// ---- lifecycle ----
		class Msgs { public MethodInfo awake, start, update, lateUpdate, onGUI, onEnable, onDisable, onDestroy; }
		static Dictionary<Type, Msgs> msgCache = new Dictionary<Type, Msgs>();
		static Dictionary<string, MethodInfo> findCache = new Dictionary<string, MethodInfo>();

		static Msgs Messages(MonoBehaviour mb)
		{
			Msgs m;
			Type t = mb.GetType();
			if (msgCache.TryGetValue(t, out m)) return m;
			m = new Msgs
			{
				awake = Find(t, "Awake", 0), start = Find(t, "Start", 0), update = Find(t, "Update", 0),
				lateUpdate = Find(t, "LateUpdate", 0), onGUI = Find(t, "OnGUI", 0), onEnable = Find(t, "OnEnable", 0),
				onDisable = Find(t, "OnDisable", 0), onDestroy = Find(t, "OnDestroy", 0)
			};
			msgCache[t] = m;
			return m;
		}

		// a method by name with that many parameters, declared on the script's class or a base class
		static MethodInfo Find(Type type, string name, int args)
		{
			string key = type.AssemblyQualifiedName + ":" + name + ":" + args;
			MethodInfo found;
			if (findCache.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethodDefinition) { found = m; break; }
			findCache[key] = found;
			return found;
		}

		static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try { return m.Invoke(mb, args); }
			catch (Exception e) when (e is TargetInvocationException || e is ArgumentException)
			{
				var ex = e.InnerException ?? e;
				Console.Error.WriteLine("[engine] " + ex.GetType().Name + " in " + mb.GetType().Name + "." + m.Name + ": " + ex.Message + "\n" + ex.StackTrace);
				return null;
			}
		}

		static void Call(MonoBehaviour mb, MethodInfo m)
		{
			if (m == null) return;
			var r = Invoke(mb, m, null) as IEnumerator;
			if (r != null && !mb.destroyed) mb.StartCoroutine(r);
		}

		static bool Runs(MonoBehaviour mb) { return mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void RunStarts()
		{
			foreach (var mb in behaviours.ToArray())
				if (!mb.started && mb.awoken && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, Messages(mb).start);
				}
		}

		// Awake once the object is active in the hierarchy, then OnEnable while enabled
		internal static void Wake(MonoBehaviour mb)
		{
			if (building > 0 || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, Messages(mb).awake);
			}
			if (!mb.running && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
			{
				mb.running = true;
				Call(mb, Messages(mb).onEnable);
			}
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (!mb.running) return;
			mb.running = false;
			Call(mb, Messages(mb).onDisable);
		}

		internal static void WakeObject(GameObject go)
		{
			foreach (var c in go.comps.ToArray()) { var mb = c as MonoBehaviour; if (mb != null) Wake(mb); }
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (mb.enabled) { if (mb.awoken) Wake(mb); }
			else Sleep(mb);
		}

		// the object and its descendants, parents first, with whether each is active in the hierarchy
		internal static List<KeyValuePair<GameObject, bool>> Snapshot(GameObject root)
		{
			var list = new List<KeyValuePair<GameObject, bool>>();
			var todo = new List<Transform> { root.transform };
			for (int i = 0; i < todo.Count; i++)
			{
				list.Add(new KeyValuePair<GameObject, bool>(todo[i].gameObject, todo[i].gameObject.activeInHierarchy));
				todo.AddRange(todo[i].children);
			}
			return list;
		}

		internal static void ApplyActivation(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (var p in before)
			{
				var go = p.Key;
				bool now = go.activeInHierarchy;
				if (now && !p.Value) WakeObject(go);
				else if (!now && p.Value)
				{
					foreach (var c in go.comps.ToArray()) { var mb = c as MonoBehaviour; if (mb != null) Sleep(mb); }
					foreach (var co in coroutines) if (co.owner.gameObject == go) co.done = true;
				}
			}
		}

		// ---- destruction ----
		internal static void ScheduleDestroy(Object obj, float due) { doomed.Add(new KeyValuePair<Object, float>(obj, due)); }

		static void DestroyDue()
		{
			var due = doomed.FindAll(d => d.Value <= time);
			doomed.RemoveAll(d => d.Value <= time);
			foreach (var d in due) DestroyNow(d.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			var comp = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				foreach (var c in go.comps.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.transform.Attach(null);
				go.transform.destroyed = true;
				go.comps.Clear();
				objects.Remove(go);
			}
			else if (comp != null)
			{
				// Destroying a Transform on its own does nothing here, whereas Unity refuses it
				// with an error saying to destroy the GameObject instead.
				if (comp is Transform) return;
				var mb = comp as MonoBehaviour;
				if (mb != null)
				{
					Sleep(mb);
					if (mb.awoken) Call(mb, Messages(mb).onDestroy);
					behaviours.Remove(mb);
					foreach (var co in coroutines) if (co.owner == mb) co.done = true;
				}
				comp.gameObject.comps.Remove(comp);
			}
			obj.destroyed = true;
		}

		// ---- coroutines ----
		static bool Alive(Coroutine co) { return !co.owner.destroyed && co.owner.gameObject.activeInHierarchy; }

		static bool Waiting(Coroutine co)
		{
			if (co.done || co.endOfFrame) return false;
			if (!Alive(co)) { co.done = true; return false; }
			if (co.waitFor != null) { if (!co.waitFor.done) return false; co.waitFor = null; return true; }
			return frame >= co.resumeFrame && time >= co.resumeTime;
		}

		// runs the coroutine to its next yield and notes what it waits for
		internal static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception ex)
			{
				Console.Error.WriteLine("[engine] " + ex.GetType().Name + " in coroutine of " + co.owner.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
				co.done = true;
				return;
			}
			if (!more)
			{
				co.done = true;
				// a coroutine waiting for this one goes on at once
				foreach (var w in coroutines.ToArray())
					if (w.waitFor == co && !w.done && Alive(w)) { w.waitFor = null; Advance(w); }
				return;
			}
			object y = co.routine.Current;
			// Every yield resumes next frame unless it is WaitForSeconds, WaitForEndOfFrame or a
			// Coroutine; Unity would also wait on others, such as an AsyncOperation or
			// WaitForFixedUpdate.
			co.resumeFrame = frame + 1;
			co.resumeTime = 0f;
			if (y is WaitForSeconds) co.resumeTime = time + ((WaitForSeconds)y).seconds;
			else if (y is WaitForEndOfFrame) co.endOfFrame = true;
			else if (y is Coroutine) co.waitFor = (Coroutine)y;
		}
	}
}
