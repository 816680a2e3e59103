// Stand-in for Unity's engine: Input as on a phone. The host's touch events (screen coordinates, y up) become one
// finger, applied one event per frame; the mouse mirrors that finger; keys come from the host; axes and
// acceleration stay at rest.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The Update pass applies at most one queued touch event per frame, so a tap queued as Began
	/// then Ended spans at least two frames before the touch count returns to zero.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	/// <summary>
	/// This stub defines only None and the letter keys, while Unity's KeyCode has many more
	/// members.
	/// </summary>
	public enum KeyCode
	{
		None = 0,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public struct Touch
	{
		internal int id;
		internal Vector2 pos, delta;
		internal TouchPhase ph;
		public int fingerId { get { return id; } }
		public Vector2 position { get { return pos; } }
		public Vector2 deltaPosition { get { return delta; } }
		public TouchPhase phase { get { return ph; } }
	}

	public class Gyroscope
	{
		// the host has no gyroscope input: a device at rest
		public Vector3 rotationRate { get { return Vector3.zero; } }
	}

	public static class Input
	{
		static Queue<KeyValuePair<TouchPhase, Vector2>> events = new Queue<KeyValuePair<TouchPhase, Vector2>>();
		static List<KeyCode> pendingKeys = new List<KeyCode>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool down;
		static Touch finger;
		static Vector3 mouse;
		static Gyroscope gyroscope = new Gyroscope();

		internal static void Reset()
		{
			events.Clear(); pendingKeys.Clear(); keysDown.Clear();
			down = false; finger = new Touch(); mouse = Vector3.zero;
		}

		internal static void Queue(TouchPhase phase, Vector2 pos) { events.Enqueue(new KeyValuePair<TouchPhase, Vector2>(phase, pos)); }
		internal static void QueueKey(KeyCode key) { pendingKeys.Add(key); }

		// once a frame, before the scripts run
		internal static void Update()
		{
			keysDown = new HashSet<KeyCode>(pendingKeys);
			pendingKeys.Clear();
			if (down && finger.ph == TouchPhase.Ended) down = false;
			if (down) { finger.ph = TouchPhase.Stationary; finger.delta = Vector2.zero; }
			if (events.Count > 0)
			{
				var e = events.Dequeue();
				if (e.Key == TouchPhase.Began) { down = true; finger = new Touch { id = 0, pos = e.Value, ph = TouchPhase.Began }; }
				else if (down && e.Key == TouchPhase.Moved) { finger.delta = e.Value - finger.pos; finger.pos = e.Value; finger.ph = TouchPhase.Moved; }
				else if (down && e.Key == TouchPhase.Ended) finger.ph = TouchPhase.Ended;
			}
			if (down) mouse = finger.pos;
		}

		public static Touch[] touches { get { return down ? new[] { finger } : new Touch[0]; } }
		public static int touchCount { get { return down ? 1 : 0; } }

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && down && finger.ph != TouchPhase.Ended; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down && finger.ph == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && down && finger.ph == TouchPhase.Ended; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		public static float GetAxis(string axisName) { return 0f; }
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

		/// <summary>
		/// This stub always returns zero, while Unity on a device at rest reports gravity, about
		/// one g in size.
		/// </summary>
		public static Vector3 acceleration { get { return Vector3.zero; } }
		public static Gyroscope gyro { get { return gyroscope; } }
	}
}
