/*
 * Picks a font folder from the screen height and loads fonts from Resources into whichever UI
 * controllers exist in the scene. Start sets the static ResourcesFolder, so code that reads it
 * before this Start runs sees null. UIController gets the death-screen and in-game score fonts,
 * while SelectModeSceneController gets the menu header, store and bottles fonts. Each path is
 * "folder/name", loaded with Resources.Load and cast with as, so a missing or non-font asset
 * yields null.
 */
using UnityEngine;

public class FontsController : MonoBehaviour {

	public enum FontsSize
	{
		iPad,
		iPhone3gs,
		iPhone4
	}

    /// <summary>
    /// Set once in Start and used only to pick the folder name.
    /// </summary>
    FontsSize size;

    public GUISkin menuSkin;
    public GUISkin inGameMenuSkin;
    public GUISkin optionsMenuSkin;

    public Font rightFont;

    public static string ResourcesFolder { get; private set; }

	void Start() 
    {
		// Screens up to 520 pixels high map to iPhone3gs and up to 1200 to iPhone4; taller ones
		// map to iPad. For example, a 960-pixel-high screen gives the folder iPhone_4.
		if (Screen.height <= 520)
		{
			size = FontsSize.iPhone3gs;
		}
		else if (Screen.height <= 1200)
		{
			size = FontsSize.iPhone4;
		}
		else
		{
			size = FontsSize.iPad;
		}
        ResourcesFolder = GetFontsFolderName(size);

        // Each singleton is checked on its own, so a scene with only one of the controllers still
        // gets that controller's fonts.
        if (UIController.Instance)
        {
            UIController.Instance.deathScreenScoreFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Mido-score-big")) as Font;
            UIController.Instance.deathScreenTextFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "BADABB__")) as Font;
            // These lookups need InGame/ScoreText and InGame/MultiplierText to exist under the
            // UIController with a GUIText on each.
            Tools.SetFont(UIController.Instance.transform.FindChild("InGame").FindChild("ScoreText").GetComponent<GUIText>(), Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Mido-score")) as Font);
            Tools.SetFont(UIController.Instance.transform.FindChild("InGame").FindChild("MultiplierText").GetComponent<GUIText>(), Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Mido-multiplier")) as Font);
        }

        if (SelectModeSceneController.Instance)
        {
            // Every menu header gets the same font, loaded again for each menu.
            SelectModeSceneController.Instance.mainMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;
            SelectModeSceneController.Instance.locationMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;
            SelectModeSceneController.Instance.optionsMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;
            SelectModeSceneController.Instance.statsMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;
            SelectModeSceneController.Instance.storeMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;
            SelectModeSceneController.Instance.bottlesMenu.header.font = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Cartoonic_Massive_Regular")) as Font;

            SelectModeSceneController.Instance.storeMenu.GetComponent<StoreMenuController>().bottlesFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "Mido-score-big")) as Font;
            SelectModeSceneController.Instance.storeMenu.GetComponent<StoreMenuController>().buttonNameFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "BADABB__")) as Font;
            SelectModeSceneController.Instance.storeMenu.GetComponent<StoreMenuController>().descriptionFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "arial-price")) as Font;
            SelectModeSceneController.Instance.bottlesMenu.GetComponent<BottlesMenuController>().buttonNameFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "letter sseungi-store")) as Font;
            SelectModeSceneController.Instance.bottlesMenu.GetComponent<BottlesMenuController>().buttonsInfo.priceFont = Resources.Load(string.Format("{0}/{1}", ResourcesFolder, "arial-price")) as Font;
        }
	}

    /// <summary>
    /// Maps each enum value to its folder name; any other value gives null.
    /// </summary>
    string GetFontsFolderName(FontsSize size)
    {
        switch(size)
        {
            case FontsSize.iPad:
                return "iPad";
            case FontsSize.iPhone3gs:
                return "iPhone_3gs";
            case FontsSize.iPhone4:
                return "iPhone_4";
        }
        return null;
    }

	void Update () 
    {
	
	}
}
