// Stand-in for Unity's engine: MonoBehaviour (the game's scripts) and coroutines with their yield instructions.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// StartCoroutine registers the routine with EngineHost and advances it once straight away. On
	/// an object inactive in the hierarchy, it logs an error and returns null.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, running;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = this, routine = routine };
			EngineHost.coroutines.Add(co);
			EngineHost.Advance(co);
			return co;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done, endOfFrame;
		internal int resumeFrame;
		internal float resumeTime;
		internal Coroutine waitFor;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
}
