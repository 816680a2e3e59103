using UnityEngine;

public static class CalculateAngle
{
	/// <summary>
	/// The angle in degrees between the line from one point to the other and the horizontal,
	/// -90 to 90: positive when the line rises to the right (or falls to the left).
	/// </summary>
	public static float GetAngle(Vector2 from, Vector3 to)
	{
		return Mathf.Atan((to.y - from.y) / (to.x - from.x)) * Mathf.Rad2Deg;
	}
}
