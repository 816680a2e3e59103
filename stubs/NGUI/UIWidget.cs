// Stand-in for NGUI's UIWidget: the base of UILabel and UISprite, holding the tint colour and its alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}
