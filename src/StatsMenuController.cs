/*
 * Draws the stats screen with Unity's immediate-mode GUI, reading every figure from
 * StatsController.Instance on each OnGUI call. It shows a "Single Fly" header with best single-run
 * values, an "All Time" header with totals, and a Back button that switches the mode scene to its
 * main menu.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class StatsMenuController : MonoBehaviour {

    public GUISkin menuSkin;
    /// <summary>
    /// Only this skin's font is read, passed to both DisplayListPair calls beside menuSkin's font.
    /// </summary>
    public GUISkin inGameSkin;

    public Rect singleHeaderRect;
    public Rect singleTextRect;
    public Vector2 singleTextPadding;

    public Rect totalHeaderRect;
    public Rect totalTextRect;
    public Vector2 totalTextPadding;

    public Rect buttonBackRect;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
    }

    void OnGUI()
    {
        GUI.skin = menuSkin;
        // Rebuilt on each OnGUI call from menuSkin's font; the colour (0, 1, 1) is cyan.
        GUIStyle alignCenter = new GUIStyle()
                                {
                                    font = menuSkin.font,
                                    alignment = TextAnchor.MiddleCenter,
                                    normal = { textColor = new Color(0, 1, 1) }
                                };
        GUI.Label(Tools.ScaleRect(singleHeaderRect), "Single Fly", alignCenter);

        MenuScreen.DisplayListPair(new Dictionary<string, string>()
            {
                {"Highest Score:", string.Format("{0:N0}", StatsController.Instance.HighestScore)},
                {"Longest Fly:", string.Format("{0} m", StatsController.Instance.LongestFly)},
                {"Max Gems:", string.Format("{0}", StatsController.Instance.MaxBottles)},
            }, menuSkin, inGameSkin.font, menuSkin.font, singleTextRect, singleTextPadding);
        GUI.Label(Tools.ScaleRect(totalHeaderRect), "All Time", alignCenter);

        MenuScreen.DisplayListPair(new Dictionary<string, string>()
            {
                {"Total Games:", string.Format("{0}", StatsController.Instance.TotalGames)},
                {"Total Distance:", string.Format("{0:N0}", StatsController.Instance.TotalDistance)},
                {"Total Gems:", string.Format("{0:N0}", StatsController.Instance.TotalBottles)},
            }, menuSkin, inGameSkin.font, menuSkin.font, totalTextRect, totalTextPadding);
        
        // ButtonSound returning true means the button was pressed this call, which switches the UI
        // to the main menu.
        if(AudioController.ButtonSound(Tools.ScaleRect(buttonBackRect), "Back"))
        {
            SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.MainMenu);
        }
    }
}
