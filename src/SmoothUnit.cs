using System.Collections.Generic;

/// <summary>
/// A moving average: the mean of the last rate values added.
/// </summary>
public class SmoothUnit
{
	public enum SmoothUnitType { Float }

	private readonly int rate;
	private readonly Queue<float> floats = new Queue<float>();

	/// <summary>
	/// Float is the only type there is.
	/// </summary>
	public SmoothUnit(SmoothUnitType type, int rate)
	{
		this.rate = rate;
	}

	public void Add(float value)
	{
		floats.Enqueue(value);
		while (floats.Count > rate)
			floats.Dequeue();
	}

	/// <summary>
	/// The mean of the values held; 0 before any is held.
	/// </summary>
	public float GetSmoothFloat()
	{
		if (floats.Count == 0)
			return 0.0f;
		float sum = 0.0f;
		foreach (float value in floats)
			sum += value;
		return sum / floats.Count;
	}
}
