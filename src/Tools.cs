using UnityEngine;

/// <summary>
/// Layout and small helpers. Menu rects are given in layout units of a screen ReferenceHeight
/// pixels high and scaled by the real height, so the layout keeps its proportions on every screen.
/// </summary>
public static class Tools
{
	const float ReferenceHeight = 910.0f;

	/// <summary>
	/// Screen pixels per layout unit, e.g. 640 / 910 on a 640-pixel-high screen.
	/// </summary>
	public static float ScreenHeightCoefficient
	{
		get { return Screen.height / ReferenceHeight; }
	}

	public static float ScaleScalar(float value)
	{
		return value * ScreenHeightCoefficient;
	}

	public static Rect ScaledRect(float x, float y, float width, float height)
	{
		return ScaleRect(new Rect(x, y, width, height));
	}

	public static Rect ScaledRect(float x, float y, float width, float height, bool centerX, bool centerY)
	{
		return ScaleRect(new Rect(x, y, width, height), centerX, centerY);
	}

	public static Rect ScaleRect(Rect rect)
	{
		return ScaleRect(rect, false, false);
	}

	/// <summary>
	/// With centerX the rect's x is the offset of its centre from the screen's centre, so x = 0
	/// centres it and -x and x place two rects symmetrically; centerY does the same for y.
	/// Otherwise x and y count from the screen's left and top edges.
	/// </summary>
	public static Rect ScaleRect(Rect rect, bool centerX, bool centerY)
	{
		Rect scaled = new Rect(ScaleScalar(rect.x), ScaleScalar(rect.y), ScaleScalar(rect.width), ScaleScalar(rect.height));
		if (centerX)
			scaled.x += (Screen.width - scaled.width) / 2;
		if (centerY)
			scaled.y += (Screen.height - scaled.height) / 2;
		return scaled;
	}

	/// <summary>
	/// For a GUITexture's pixelInset, which counts from the object's position: with centered the
	/// rect's x and y are the offset of its centre from that position.
	/// </summary>
	public static Rect ScaleRect(Rect rect, bool centered)
	{
		Rect scaled = ScaleRect(rect);
		if (centered)
		{
			scaled.x -= scaled.width / 2;
			scaled.y -= scaled.height / 2;
		}
		return scaled;
	}

	/// <summary>
	/// A touch position counts y from the bottom of the screen, a GUI rect from the top.
	/// </summary>
	public static bool IsInsideRect(Vector2 touchPosition, Rect guiRect)
	{
		return guiRect.Contains(new Vector2(touchPosition.x, Screen.height - touchPosition.y));
	}

	/// <summary>
	/// Distance on the ground plane (x and z); heights are ignored.
	/// </summary>
	public static float Distance2D(Vector3 a, Vector3 b)
	{
		return Vector2.Distance(new Vector2(a.x, a.z), new Vector2(b.x, b.z));
	}

	public static void SetFont(GUIText text, Font font)
	{
		text.font = font;
	}

	/// <summary>
	/// Sets the clip's speed so that it plays through in duration seconds.
	/// </summary>
	public static void SetAnimationDuration(Animation animation, string clipName, float duration)
	{
		AnimationState state = animation[clipName];
		state.speed = state.length / duration;
	}

	public static bool RandomBool
	{
		get { return Random.value < 0.5f; }
	}
}
