using UnityEngine;

/// <summary>
/// A tween on the GameObject it moves, stepped in Update on game time. A Position motion moves
/// the object; an Abstract motion only computes AbstractVector for its caller to read. It raises
/// OnEnd and removes itself when the time is up.
/// </summary>
public class Motion : MonoBehaviour
{
	public enum MotionType { Abstract, Position }

	/// <summary>
	/// FromTo runs from the first vector to the second; To runs from the value at the motion's
	/// start (the object's position) to the first vector, and the second is not used.
	/// </summary>
	public enum BehaviourType { FromTo, To }

	/// <summary>
	/// How the progress eases: Linear evenly, SquareRoot fast at first and slowing down, Smooth
	/// slow at both ends.
	/// </summary>
	public enum FunctionType { Linear, SquareRoot, Smooth }

	public delegate void MotionEventHandler();
	public event MotionEventHandler OnEnd;

	/// <summary>
	/// The current value of the motion. A FromTo motion starts at its first vector, an Abstract To
	/// motion at zero.
	/// </summary>
	public Vector3 AbstractVector { get; private set; }

	private MotionType motionType;
	private BehaviourType behaviourType;
	private FunctionType functionType;
	private float time;
	private float delay;
	private float startTime;
	private bool started;
	private Vector3 from;
	private Vector3 to;
	private bool moveX, moveY, moveZ;
	private bool local;
	private bool loop;

	public static Motion AddMotion(GameObject target, MotionType motionType, BehaviourType behaviourType, FunctionType functionType,
	                               float time, float delay, Vector3 from, Vector3 to)
	{
		return AddMotion(target, motionType, behaviourType, functionType, time, delay, from, to, false);
	}

	/// <summary>
	/// With loop the motion starts over each time it ends, and never raises OnEnd.
	/// </summary>
	public static Motion AddMotion(GameObject target, MotionType motionType, BehaviourType behaviourType, FunctionType functionType,
	                               float time, float delay, Vector3 from, Vector3 to, bool loop)
	{
		return AddMotion(target, motionType, behaviourType, functionType, time, delay, from, to, true, true, true, false, loop);
	}

	/// <summary>
	/// moveX, moveY and moveZ choose the axes a Position motion sets (the others keep their
	/// value); local moves the localPosition instead of the world position.
	/// </summary>
	public static Motion AddMotion(GameObject target, MotionType motionType, BehaviourType behaviourType, FunctionType functionType,
	                               float time, float delay, Vector3 from, Vector3 to,
	                               bool moveX, bool moveY, bool moveZ, bool local, bool loop)
	{
		var motion = target.AddComponent<Motion>();
		motion.motionType = motionType;
		motion.behaviourType = behaviourType;
		motion.functionType = functionType;
		motion.time = time;
		motion.delay = delay;
		motion.from = from;
		motion.to = to;
		motion.moveX = moveX;
		motion.moveY = moveY;
		motion.moveZ = moveZ;
		motion.local = local;
		motion.loop = loop;
		motion.startTime = Time.time;
		motion.AbstractVector = (behaviourType == BehaviourType.FromTo) ? from : Vector3.zero;
		return motion;
	}

	/// <summary>
	/// Stops every motion on the object; their OnEnd is not raised.
	/// </summary>
	public static void RemoveMotions(GameObject target)
	{
		foreach (var motion in target.GetComponents<Motion>())
		{
			Destroy(motion);
		}
	}

	void Update()
	{
		var elapsed = Time.time - startTime - delay;
		if (elapsed < 0)
			return;

		if (!started)
		{
			started = true;
			if (behaviourType == BehaviourType.To)
			{
				to = from;
				from = (motionType == MotionType.Position) ? CurrentPosition : AbstractVector;
			}
		}

		if (elapsed >= time)
		{
			SetValue(to);
			if (loop)
			{
				startTime = Time.time - delay;
				return;
			}
			if (OnEnd != null)
				OnEnd();
			Destroy(this);
			return;
		}

		SetValue(Vector3.Lerp(from, to, Progress(elapsed / time)));
	}

	private float Progress(float t)
	{
		switch (functionType)
		{
			case FunctionType.SquareRoot:
				return Mathf.Sqrt(t);
			case FunctionType.Smooth:
				return t * t * (3 - 2 * t);
			default:
				return t;
		}
	}

	private Vector3 CurrentPosition
	{
		get { return local ? transform.localPosition : transform.position; }
	}

	private void SetValue(Vector3 value)
	{
		AbstractVector = value;
		if (motionType != MotionType.Position)
			return;

		var current = CurrentPosition;
		var position = new Vector3(moveX ? value.x : current.x, moveY ? value.y : current.y, moveZ ? value.z : current.z);
		if (local)
			transform.localPosition = position;
		else
			transform.position = position;
	}
}
