// Stand-in for NGUI's UILabel: a text widget; the screen record shows its text while it is active.
using UnityEngine;

public class UILabel : UIWidget, EngineHost.IShown
{
	public string text = "";

	string EngineHost.IShown.ShownText { get { return text; } }
}
