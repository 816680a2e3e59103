/*
 * Runs a Unity menu screen. Start builds header text, a background and cloud GUITextures, and
 * Update moves the clouds by wall-clock time. OnGUI draws an open dialog, a touch-scrolled view
 * whose content comes from event subscribers, and a bobbing store hint arrow. Scroll speed is the
 * average of the last scrollSmoothness touch deltas, which gives the list momentum. Callers open a
 * dialog with the public ShowDialog, and OnGUI keeps drawing it until one of its buttons clears
 * IsDialogShown.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class MenuScreen : MonoBehaviour {
	/// <summary>
	/// Used for three things: the drag distance that cancels a tap, the upper bound of the arrow
	/// bounce, and the arrow size and dialog message height.
	/// </summary>
	const float MoveDelta = 100;
	[Serializable]
	public class MenuCloud {
		public Texture2D image;
		public float speed;
		public Vector2 startingPos;
		/// <summary>
		/// Filled in by Start, not by the inspector.
		/// </summary>
		[HideInInspector]
		public GUITexture guiTexture;
		[HideInInspector]
		public Vector2 pos;		
	}
	[Serializable]
	public class MenuText{
		public Font font;
		public Vector2 position;
		public string text;
	}

	[Serializable]
	public class ButtonsSeriesInfo{
		public Rect labelRect;
		public float labelBottomPadding;
		public float labelTopPadding;
		public Rect buttonsPadding;
	}

	public GUISkin menuSkin;
	public Texture2D background;
	public List<MenuCloud> clouds;
	public float cloudsSize;
	public MenuText header;
	public Rect scrollViewRect;
	public float scrollHeight;
	public Texture storeArrow;
	/// <summary>
	/// The arrow bob state: arrowDelta steps by arrowUpDown (plus or minus one) on each OnGUI call
	/// that draws the arrow.
	/// </summary>
	float arrowY = 65;
	float arrowDelta = 1;
	float arrowUpDown = 1;
	float arrowX;

	
	#region DialogClasses
	[Serializable]
	public class DialogParams {
		public GUISkin MenuSkin;
		public GUISkin InGameMenu;
		public Font MessageFont;
		public Rect LabelRect;
		public Rect MessageRect;
		public Rect ButtonsRect;
		public Rect FrameRect;
		public Texture2D Background;
		public Texture2D Frame;
	}

	[Serializable]
	public class DialogInfo {
		public string Label;
		public string Message;
		public DialogButtonsType ButtonsType;
		public DialogParams Params;

		public enum DialogButtonsType {
			YesNo,
			Ok
		}

		public delegate void DialogEventHandler();
		public event DialogEventHandler OnYes;
		public event DialogEventHandler OnNo;
		public event DialogEventHandler OnOk;
		

		public void YesClicked() {
			if (OnYes != null)
				OnYes();		
		}

		public void NoClicked() {
			if (OnNo != null)
				OnNo();
		}

		public void OkClicked() {
			if (OnOk != null)
				OnOk();
		}				
	}

	/// <summary>
	/// handleTap is false when a tap should be ignored, either because a dialog is open or because
	/// the touch was a drag.
	/// </summary>
	public delegate void MenuScreenEventHandler(bool handleTap);

	public event MenuScreenEventHandler OnScrollViewGUI;
	public event MenuScreenEventHandler OnNonScrollViewGUI;
	#endregion

	/// <summary>
	/// A null pixelInset becomes a zero inset. The position is in the GUITexture's screen-fraction
	/// coordinates, so (0.5, 0.5) is the screen centre.
	/// </summary>
	public static GUITexture CreateGuiTexture(string name, Transform guiParent, Vector3 pos, Texture2D texture, Rect? pixelInset = null) {
		GameObject tex = new GameObject (name);
		tex.transform.parent = guiParent;
		tex.transform.localPosition = pos;
		GUITexture comp = tex.AddComponent<GUITexture> ();
		comp.texture = texture;
		comp.pixelInset = pixelInset ?? new Rect (0, 0, 0, 0);
		return comp;
	}

	static GUIText CreateGuiText(string name, Transform guiParent, Vector3 pos, Font font, string content) {
		GameObject tex = new GameObject (name);
		tex.transform.parent = guiParent;
		tex.transform.localPosition = pos;
		GUIText comp = tex.AddComponent<GUIText> ();
		comp.font = font;
		// The size and the black colour are fixed here; MenuText supplies only the font, position
		// and text.
		comp.fontSize = 35;
		comp.material.color = new Color (0, 0, 0);
		comp.text = content;
		comp.anchor = TextAnchor.MiddleCenter;
		return comp;
	}

	DateTime lastCloudsDrawn;
	/// <summary>
	/// Moves the reference time to now, so the next DrawClouds does not advance the clouds by the
	/// whole gap since the last call.
	/// </summary>
	public void ResetCloudsDeltaTime () {
		lastCloudsDrawn = DateTime.Now;
	}

	void Start () {
		// Replaces any inspector value of dialogParams. MessageFont is not set here, so it stays
		// null.
		dialogParams = new DialogParams () { 
			MenuSkin = Resources.Load("DM_GUI_Menu_Skin") as GUISkin,
			InGameMenu = Resources.Load("DM_GUI_In-Game_Menu_Skin") as GUISkin,
			LabelRect = new Rect (0, 150, 300, 50),
			MessageRect = new Rect (0, 165, 180, MoveDelta),
			ButtonsRect = new Rect (45, 250, 85, 20),
			FrameRect = new Rect (0, 70, 240, 300),
			Background = Resources.Load("dialog-background") as Texture2D,
			Frame = Resources.Load("dialog-frame") as Texture2D
		};

		CreateGuiText ("Header", this.transform, header.position, header.font, header.text);
		CreateGuiTexture ("Background", this.transform, new Vector3 (0.5f, 0.5f, 0), background);
		
		foreach (MenuCloud cloud in clouds) {
			cloud.pos = cloud.startingPos;
			cloud.guiTexture = CreateGuiTexture ("Cloud", this.transform, new Vector3 (), cloud.image);		
			// The y scale is divided by height/width so the cloud keeps its pixel proportions.
			// Example: a 200x100 image, cloudsSize 0.001 and a 1920x1080 screen give 0.2 and about
			// 0.178, which is 384x192 pixels, still 2:1.
			cloud.guiTexture.transform.localScale = new Vector3 (cloud.image.width * cloudsSize, cloud.image.height * cloudsSize / ((float)Screen.height / (float)Screen.width), 1);
		}
		// ResetDeltas must run before the first OnGUI, which reads SmoothDelta.
		ResetCloudsDeltaTime ();
		scrollPosition = Vector2.zero;
		ResetDeltas ();
	}

	void Update () {
		DrawClouds ();
	}

	void DrawClouds() {
		// Elapsed seconds come from DateTime, so Time.timeScale does not slow the clouds.
		float delta = (float)(DateTime.Now - lastCloudsDrawn).TotalMilliseconds / 1000;
		foreach (MenuCloud cloud in clouds) {
			cloud.pos += new Vector2 (cloud.speed * delta, 0);
			// speed is in screen fractions per second. Once past 1.2 a cloud restarts at -0.2, off
			// the left edge, at its starting height; at speed 0.05 one crossing takes 28 seconds.
			if(cloud.pos.x >= 1.2f) {
				cloud.pos = new Vector2(-0.2f, cloud.startingPos.y);
			}
			cloud.guiTexture.transform.localPosition = new Vector3(cloud.pos.x, cloud.pos.y, 1);
		}
		lastCloudsDrawn = DateTime.Now;
	}	

	/// <summary>
	/// Draws one row per dictionary entry, in enumeration order, with rows padding.y apart. Each
	/// key is right-aligned in white and each value left-aligned in cyan, and both use fontLeft.
	/// </summary>
	public static void DisplayListPair (Dictionary<string, string> lists, GUISkin skin, Font fontRight, Font fontLeft, Rect rect, Vector2 padding) {
		GUI.skin = skin;

		GUIStyle childLabelStyle = new GUIStyle {
			font = fontLeft,
			alignment = TextAnchor.MiddleRight,
			normal = { textColor = Color.white }
		};

		GUIStyle valueStyle = new GUIStyle {
			font = fontLeft,
			alignment = TextAnchor.MiddleLeft,
			normal = { textColor = Color.cyan }
		};
		
		float offset = 0;
		foreach(KeyValuePair<string, string> pair in lists) {
			// Both cells are half the row width, shifted from rect.x by padding.x/2 in opposite
			// directions.
			GUI.Label (Tools.ScaledRect(rect.x-padding.x/2, rect.y+offset, rect.width/2, rect.height, true, false), pair.Key, childLabelStyle);
			GUI.Label (Tools.ScaledRect(rect.x+padding.x/2, rect.y+offset, rect.width/2, rect.height, true, false), pair.Value, valueStyle);
			offset += padding.y;
		}
	}

	List<Vector2> deltas;
	public int scrollSmoothness;
	/// <summary>
	/// Fills the window with scrollSmoothness zero vectors, so the count stays fixed from then on.
	/// </summary>
	void ResetDeltas() {
		deltas = new List<Vector2>();
		for(int i=0; i!=scrollSmoothness; ++i) {
			deltas.Add(Vector2.zero);
		}
	}

	/// <summary>
	/// Adding one delta and dropping the oldest keeps a sliding window of the most recent frames.
	/// </summary>
	void UpdateDelta(Vector2 delta) {
		deltas.Add (delta);
		deltas.RemoveAt (0);
	}

	/// <summary>
	/// Mean of the window. Example: with four entries (0,0), (0,0), (0,8) and (0,12), the result is
	/// (0,5).
	/// </summary>
	Vector2 SmoothDelta {
		get {
			return deltas.Aggregate(Vector2.zero, (current, delta) => current + delta) / deltas.Count;
		}
	}

	int scrollTouchId;
	Vector2 scrollTouchStartPos;
	Vector2 scrollPosition;
	[HideInInspector]
	public DialogParams dialogParams;	
	DialogInfo dialogInfo;
	bool IsDialogShown { get; set; }
	/// <summary>
	/// Starts at -1 so the very first frame always takes the scroll step.
	/// </summary>
	int scrollFrame = -1;

	void OnGUI() {

		if (IsDialogShown)
			ShowDialog ();
	
		if (OnNonScrollViewGUI != null)
			OnNonScrollViewGUI (!IsDialogShown);

		if (OnScrollViewGUI != null) {
			GUI.skin = menuSkin;

			Rect scaledRect = Tools.ScaledRect(scrollViewRect.x, scrollViewRect.y, scrollViewRect.width, scrollViewRect.height, true, false);
			// Widens the view by the scrollbar width and shifts it left by half that width, so the
			// content keeps its scaled width and centre.
			scaledRect.width += GUI.skin.verticalScrollbar.fixedWidth + 1.0f;
			scaledRect.x -= GUI.skin.verticalScrollbar.fixedWidth / 2.0f;

			// OnGUI runs for several events a frame, so the scroll moves only on the frame's first.
			if (!IsDialogShown && scrollFrame != Time.frameCount) {
				scrollFrame = Time.frameCount;

				if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
					// Remembers where the touch began, so its release can be told apart as a tap
					// or a drag.
					scrollTouchStartPos = Input.touches[0].position;
				}
				if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Moved && Tools.IsInsideRect(Input.touches[0].position, scaledRect)) {
					UpdateDelta(Input.touches[0].deltaPosition);
				} else {
					// Frames with no drag inside the view push zero. The averaged speed therefore
					// decays to nothing over scrollSmoothness frames instead of stopping at once.
					UpdateDelta(Vector2.zero);
				}
				scrollPosition += SmoothDelta / Tools.ScreenHeightCoefficient;
			}
			// BeginScrollView returns the position after scrollbar input and clamping, so the
			// result is written back. The vertical bar is always shown.
			scrollPosition = GUI.BeginScrollView(scaledRect, scrollPosition, Tools.ScaledRect(0, 0, scrollViewRect.width, scrollHeight, true, false), false, true);
			// A release whose total travel from the start, once scaled, is over MoveDelta counts
			// as a drag. Example: travel that scales to 150 gives handleTap false, while 40 gives
			// true.
			bool handleTap = !(Input.touchCount > 0 &&
				(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) &&
				Tools.ScaleScalar((Input.touches[0].position - scrollTouchStartPos).magnitude) > MoveDelta)
				&& !IsDialogShown;
			OnScrollViewGUI(handleTap);
			GUI.EndScrollView();
		}

		if (IsDialogShown)
			ShowDialog ();

		// The H key hides the store arrow and the S key shows it again. The choice persists in
		// PlayerPrefs.
		if (Input.GetKeyDown(KeyCode.H)) {
			PlayerPrefs.SetInt("StoreArrow", 1);
		}
		if (Input.GetKeyDown(KeyCode.S)) {
			PlayerPrefs.SetInt("StoreArrow", 0);
		}
		
		if (SelectModeSceneController.Instance != null &&
			SelectModeSceneController.Instance.CurrentType == SelectModeSceneController.UIType.StoreMenu &&
			PlayerPrefs.GetInt("StoreArrow", 0) == 0) {
			
			// Any noticeable smoothed vertical scroll hides the arrow for good. It is still drawn
			// during this call.
			if (Mathf.Abs(SmoothDelta.y) > 0.01f) {
				PlayerPrefs.SetInt("StoreArrow", 1);
			}
			int initDepth = GUI.depth;
			GUI.depth = 1;
			// Flips direction once arrowDelta reaches MoveDelta or goes below zero. The offset
			// arrowDelta/8 then bobs the arrow by about 12.5 units.
			if (arrowDelta >= MoveDelta || arrowDelta < 0)
				arrowUpDown = -arrowUpDown;
			arrowDelta += arrowUpDown;
			GUI.DrawTexture(
				Tools.ScaleRect(new Rect(arrowX, arrowY + arrowDelta / 8, MoveDelta, MoveDelta), true, true),Resources.Load("menuStoreArrow") as Texture);
			GUI.depth = initDepth;
		}
	}

	/// <summary>
	/// Returns the height the series used. Each button is placed at a running y that starts at
	/// labelBottomPadding. Example: 40, a spacing of 50 and three unchecked buttons place them at
	/// 40, 90 and 140; with labelTopPadding 10 the result is 190 - 50 + 10 = 150.
	/// </summary>
	public float DisplayButtonsSeries (string label, List<MenuListButton> buttons, ButtonsSeriesInfo info, bool handleTap) {
		GUIStyle childLabelStyle = new GUIStyle {
			font = header.font,
			alignment = TextAnchor.MiddleCenter,			
			normal = { textColor = new Color(1, 0.85f, 0) }
		};

		GUI.Label (Tools.ScaleRect(info.labelRect, true, false), label, childLabelStyle);
		
		float buttonPageHeight = info.labelBottomPadding;
		
		foreach(MenuListButton button in buttons) {
			button.DisplayButton(buttonPageHeight, handleTap);
			buttonPageHeight += info.buttonsPadding.height;
			// A checked button takes the extra height of its checked background over its normal
			// background.
			if (button.IsChecked)
				buttonPageHeight += button.CheckedInfo.backgroundRect.height - button.Info.backgroundRect.height;				
		}

		return buttonPageHeight - info.buttonsPadding.height + info.labelTopPadding;
	}

	#region Dialog handler
	//Dialog
	public void ShowDialog (string label, string message, DialogInfo.DialogButtonsType buttonsType, DialogInfo.DialogEventHandler onYes, DialogInfo.DialogEventHandler onNo = null, DialogInfo.DialogEventHandler onOk = null) {
		// A request made while a dialog is open is dropped, along with its callbacks.
		if (IsDialogShown == true)
			return;			
		IsDialogShown = true;			
		
		dialogInfo = new DialogInfo {
			Label = label,
			Message = message,
			Params = dialogParams,
			ButtonsType = buttonsType
		};
		// Each caller handler is added before the closing lambda, so it runs first. A null handler
		// adds nothing, and every button closes the dialog.
		dialogInfo.OnNo += onNo;
		dialogInfo.OnNo += () => { IsDialogShown = false; };			
		dialogInfo.OnYes += onYes;
		dialogInfo.OnYes += () => { IsDialogShown = false; };
		dialogInfo.OnOk += onOk;
		dialogInfo.OnOk += () => { IsDialogShown = false; };
	}

	void ShowDialog () {
		GUI.skin = dialogInfo.Params.MenuSkin;
		GUI.color = new Color (1, 1, 1, 0.6f);
		// The rectangle is twice the screen size and starts half a screen off, so the 60% alpha
		// background covers the whole screen.
		GUI.Label (new Rect (-0.5f * Screen.width, -0.5f * Screen.height, 2 * Screen.width, 2 * Screen.height ), dialogInfo.Params.Background, dialogInfo.Params.InGameMenu.button);

		GUI.color = new Color (1, 1, 1, 1);
		GUI.Label (Tools.ScaleRect(dialogInfo.Params.FrameRect, true, false), dialogInfo.Params.Frame, dialogInfo.Params.InGameMenu.button);

			GUIStyle labelStyle = new GUIStyle (GUI.skin.label) {
				alignment = TextAnchor.MiddleCenter,
				normal = { textColor = Color.black }
			};
			GUI.Label (Tools.ScaleRect(dialogInfo.Params.LabelRect, true, false), dialogInfo.Label, labelStyle);
		
			GUIStyle messageStyle = new GUIStyle {
				font = dialogInfo.Params.MessageFont,
				alignment = TextAnchor.MiddleLeft,
				normal = { textColor = new Color (0, 0, 0) },
				wordWrap = true
			};
			GUI.Label (Tools.ScaleRect(dialogInfo.Params.MessageRect, true, false), dialogInfo.Message, messageStyle);

			if (dialogInfo.ButtonsType == DialogInfo.DialogButtonsType.YesNo) {
				// Yes sits at -x and No at +x, mirrored around the x of 0 where OK is placed.
				// ButtonSound's result is treated as a click.
				if (AudioController.ButtonSound (Tools.ScaledRect (-dialogInfo.Params.ButtonsRect.x, dialogInfo.Params.ButtonsRect.y,
						dialogInfo.Params.ButtonsRect.width, dialogInfo.Params.ButtonsRect.height, true, false), "Yes")) {
					dialogInfo.YesClicked ();
				}
				if (AudioController.ButtonSound (Tools.ScaledRect (dialogInfo.Params.ButtonsRect.x, dialogInfo.Params.ButtonsRect.y,	
						dialogInfo.Params.ButtonsRect.width, dialogInfo.Params.ButtonsRect.height, true, false), "No")) {
					dialogInfo.NoClicked ();
				}
			} else if (dialogInfo.ButtonsType == DialogInfo.DialogButtonsType.Ok) {
				if (AudioController.ButtonSound (Tools.ScaledRect (0, dialogInfo.Params.ButtonsRect.y,
						dialogInfo.Params.ButtonsRect.width, dialogInfo.Params.ButtonsRect.height, true, false), "OK")) {
					dialogInfo.OkClicked ();
				}
			}
	}
	#endregion
}
