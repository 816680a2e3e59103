using UnityEngine;

/// <summary>
/// Raises OnEnd once, WaitingTime seconds of game time after it starts, then removes itself.
/// </summary>
public class Waiter : MonoBehaviour
{
	public float WaitingTime;

	public delegate void WaiterEventHandler();
	public event WaiterEventHandler OnEnd;

	private float startTime;

	void Start()
	{
		startTime = Time.time;
	}

	void Update()
	{
		if (Time.time >= startTime + WaitingTime)
		{
			if (OnEnd != null)
				OnEnd();
			Destroy(this);
		}
	}
}
