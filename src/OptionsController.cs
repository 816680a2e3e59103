/*
 * Runs the options menu screen. Start copies the tutorial flag, the camera choice and the two
 * volumes into private fields. Each OnGUI pass lets sliders and toggle buttons edit those copies.
 * The copies are written back to PlayerPrefs and AudioController only when Back is pressed, which
 * then switches the scene UI to the main menu.
 */
using UnityEngine;

public class OptionsController : MonoBehaviour
{
	public GUISkin menuSkin;
	public GUISkin optionsMenuSkin;

	public Vector2 optionsPos;
	public Vector2 optionsPadding;
	public float sliderThumbSize;
	public Rect backButtonRect;
	private float audioVolume;
	private float musicVolume;
	private bool tutorial;
	private bool firstPersonCamera;

	void Start () 
	{
		// Missing keys default to tutorial on (1) and to the camera flag off (0).
		tutorial = PlayerPrefs.GetInt("Tutorial", 1) == 1;
		firstPersonCamera = PlayerPrefs.GetInt("Camera", 0) == 1;
		// Called before the two reads below, so the local copies take whatever volumes it loads.
		AudioController.LoadVolumes();
		audioVolume = AudioController.SoundVolume;
		musicVolume = AudioController.MusicVolume;
	}

	void Update () 
	{
		
	}

	void OnGUI()
	{
		GUI.skin = menuSkin;

		// Back is checked before DisplayContent, so the values saved are the ones from the
		// previous frame's slider and toggle edits.
		if (AudioController.ButtonSound(Tools.ScaleRect(backButtonRect), "Back"))
		{
			PlayerPrefs.SetInt("Tutorial", tutorial ? 1 : 0);
			PlayerPrefs.SetInt("Camera", firstPersonCamera ? 1 : 0);
			AudioController.SoundVolume = audioVolume;
			AudioController.MusicVolume = musicVolume;
			AudioController.SaveVolumes();
			SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.MainMenu);
		}
		DisplayContent();
	}

	void DisplayContent()
	{
		GUI.skin = menuSkin;

		// These styles are rebuilt on every GUI call; right alignment keeps each label's text up
		// against its control.
		GUIStyle settingsStyle = new GUIStyle();
		settingsStyle.font = menuSkin.font;
		settingsStyle.alignment = TextAnchor.MiddleRight;
		settingsStyle.normal.textColor = Color.white;

		GUIStyle settingsStyleLeftAligned = new GUIStyle();
		settingsStyleLeftAligned.font = menuSkin.font;
		settingsStyleLeftAligned.alignment = TextAnchor.UpperLeft;
		settingsStyleLeftAligned.normal.textColor = new Color(1, 1, 1);

		// Make sure the thumb is symmetrical.
		GUI.skin.horizontalSliderThumb.fixedWidth = Tools.ScaleScalar(sliderThumbSize + 2);
		GUI.skin.horizontalSliderThumb.fixedHeight = Tools.ScaleScalar(sliderThumbSize);

		// The negative top padding scales with the thumb. For example, a thumb size of 20 gives a
		// padding of -CeilToInt(ScaleScalar(4)).
		GUI.skin.horizontalSlider.padding = new RectOffset(0, 0, -Mathf.CeilToInt(Tools.ScaleScalar(sliderThumbSize/5)), 0);

		// After each row, this offset grows by optionsPadding.y, which stacks the four rows
		// downward.
		float normalY = 0;
		GUI.Label(Tools.ScaledRect(optionsPos.x - optionsPadding.x, optionsPos.y + normalY, 200, 50), "Music", settingsStyle);
		musicVolume = GUI.HorizontalSlider(Tools.ScaledRect(optionsPos.x + optionsPadding.x, optionsPos.y + normalY + 2, 135, 12), musicVolume, 0.0f, 1.0f);
		normalY += optionsPadding.y;

		GUI.Label(Tools.ScaledRect(optionsPos.x - optionsPadding.x, optionsPos.y + normalY, 200, 50), "Sound", settingsStyle);
		audioVolume = GUI.HorizontalSlider(Tools.ScaledRect(optionsPos.x + optionsPadding.x, optionsPos.y + normalY + 2, 135, 12), audioVolume, 0.0f, 1.0f);
		normalY += optionsPadding.y;

		GUI.Label(Tools.ScaledRect(optionsPos.x - optionsPadding.x, optionsPos.y + normalY, 200, 50), "Tutorial", settingsStyle);
		// Toggle buttons use optionsMenuSkin, and menuSkin is restored before the next label.
		GUI.skin = optionsMenuSkin;
		if (AudioController.ButtonSound(Tools.ScaledRect(optionsPos.x + optionsPadding.x - 35, optionsPos.y + normalY - 10, 60, 35), tutorial ? "On" : "Off"))
		{
			tutorial = !tutorial;
		}
		normalY += optionsPadding.y;

		GUI.skin = menuSkin;
		GUI.Label(Tools.ScaledRect(optionsPos.x - optionsPadding.x, optionsPos.y + normalY, 200, 50), "Default\nCamera", settingsStyle);
		GUI.skin = optionsMenuSkin;
		// The button shows "1" when the flag is set and "3" otherwise. Each click flips the flag,
		// which is saved as Camera 1 or 0.
		if (AudioController.ButtonSound(Tools.ScaledRect(optionsPos.x + optionsPadding.x- 35, optionsPos.y + normalY, 60, 35), firstPersonCamera ? "1" : "3"))
		{
			firstPersonCamera = !firstPersonCamera;
		}
	}
}
