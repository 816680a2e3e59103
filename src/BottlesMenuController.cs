/*
 * Builds and draws a store screen of chip offers, five paid packs and five social rewards, and
 * routes taps on them to purchase or reward handlers. Start creates the shared button list through
 * BottlesButton.InitButtons, gives every button the inspector skins, layout and font, and
 * subscribes both the row-drawing callback and the click handler. During GUI passes, MenuScreen
 * calls DisplayContent to draw the paid packs not yet bought, while OnGUI draws the banner and
 * Back button. A row tap raises BottlesButtonClicked, and OnBottlesButtonClicked dispatches on
 * button type and id. The social reward handlers credit chips through StatsController and store a
 * bought flag in PlayerPrefs, which InitButtons reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class BottlesMenuController : MonoBehaviour
{
    /// <summary>
    /// The static Instance is a container button whose Buttons list holds the ten offer buttons;
    /// the methods called on it select, uncheck and look up buttons in that list.
    /// </summary>
    private class BottlesButton : MenuListButton
    {

        public delegate void BottlesButtonEventsHandler(BottlesButton button);
        /// <summary>
        /// Raised only from DisplayButton, when the row background is tapped and taps are being
        /// handled; Start subscribes OnBottlesButtonClicked on every listed button.
        /// </summary>
        public event BottlesButtonEventsHandler BottlesButtonClicked;

        /// <summary>
        /// Replaced on each InitButtons call, so each Start builds a fresh list and discards any
        /// checked state and handlers attached to the old one.
        /// </summary>
        public static BottlesButton Instance;

        public static void InitButtons()
        {
            // Paid packs start with IsBought false on every build, while social buttons take
            // theirs from PlayerPrefs. GetInt returns 0 for a missing key, which Convert.ToBoolean
            // turns into false, and any nonzero value reads as bought. For example,
            // MarkButtonAsBought("LikeOnFacebook") stores 1 under "LikeOnFacebookIsBought", the
            // same key read here, so the next build loads that button as bought.
            Instance = new BottlesButton();
            Instance.Buttons = new List<MenuListButton>
            {
                new BottlesButton
                {
                    // The Id ties each button to the id filter in DisplayContent and to the switch
                    // in OnBottlesButtonClicked, so both must be kept in step when an offer is
                    // added.
                    Id = UpgradeEverythingButtonId,
                    Name = "Get 7500 Chips",
                    BottlesCount = UpgradeEverythingBottlesQuantity,
                    IsBought = false,
                    Price = 0.99f,
                    ButtonType = BottlesButtonType.InAppPurchase,
                    InAppPurchaseId = UpgradeEverythingInAppPurchaseId
                },
                new BottlesButton
                {
                    Id = UpgradeEverythingButtonId1,
                    Name = "Get 45000 Chips",
                    BottlesCount = UpgradeEverythingBottlesQuantity1,
                    IsBought = false,
                    Price = 4.99f,
                    ButtonType = BottlesButtonType.InAppPurchase,
                    InAppPurchaseId = UpgradeEverythingInAppPurchaseId1
                },
                new BottlesButton
                {
                    Id = UpgradeEverythingButtonId2,
                    Name = "Get 180000 Chips",
                    BottlesCount = UpgradeEverythingBottlesQuantity2,
                    IsBought = false,
                    Price = 19.99f,
                    ButtonType = BottlesButtonType.InAppPurchase,
                    InAppPurchaseId = UpgradeEverythingInAppPurchaseId2
                },
                new BottlesButton
                {
                    Id = UpgradeEverythingButtonId3,
                    Name = "Get 500000 Chips",
                    BottlesCount = UpgradeEverythingBottlesQuantity3,
                    IsBought = false,
                    Price = 49.99f,
                    ButtonType = BottlesButtonType.InAppPurchase,
                    InAppPurchaseId = UpgradeEverythingInAppPurchaseId3
                },
                new BottlesButton
                {
                    Id = UpgradeEverythingButtonId4,
                    Name = "Get 1200000 Chips",
                    BottlesCount = UpgradeEverythingBottlesQuantity4,
                    IsBought = false,
                    Price = 99.99f,
                    ButtonType = BottlesButtonType.InAppPurchase,
                    InAppPurchaseId = UpgradeEverythingInAppPurchaseId4
                },
                new BottlesButton
                {
                    Id = ShareOnFacebookButtonId,
                    Name = "Share Gangnam Run",
                    BottlesCount = ShareOnFacebookBottlesQuantity,
                    IsBought = Convert.ToBoolean(PlayerPrefs.GetInt("ShareOnFacebookIsBought")),
                    Icon = Resources.Load("facebook-share") as Texture2D,
                    ButtonType = BottlesButtonType.SocialPromotion
                },
                new BottlesButton
                {
                    Id = ShareOnTwitterButtonId,
                    Name = "Tweet Gangnam Run",
                    BottlesCount = ShareOnTwitterBottlesQuantity,
                    IsBought = Convert.ToBoolean(PlayerPrefs.GetInt("ShareOnTwitterIsBought")),
                    Icon = Resources.Load("twitter-share") as Texture2D,
                    ButtonType = BottlesButtonType.SocialPromotion
                },
                new BottlesButton
                {
                    Id = LikeOnFacebookButtonId,
                    Name = "Like On Facebook",
                    IsBought = Convert.ToBoolean(PlayerPrefs.GetInt("LikeOnFacebookIsBought")),
                    BottlesCount = LikeOnFacebookBottlesQuantity,
                    Icon = Resources.Load("facebook-like") as Texture2D,
                    ButtonType = BottlesButtonType.SocialPromotion
                },
                new BottlesButton
                {
                    Id = FollowOnTwitterButtonId,
                    Name = "Follow On Twitter",
                    IsBought = Convert.ToBoolean(PlayerPrefs.GetInt("FollowOnTwitterIsBought")),
                    BottlesCount = FollowOnTwitterBottlesQuantity,
                    Icon = Resources.Load("twitter-follow") as Texture2D,
                    ButtonType = BottlesButtonType.SocialPromotion
                },
                new BottlesButton
                {
                    Id = SubscribeOnYoutubeButtonId,
                    Name = "Subscribe On YouTube",
                    IsBought = Convert.ToBoolean(PlayerPrefs.GetInt("SubscribeOnYoutubeIsBought")),
                    BottlesCount = SubscribeOnYoutubeBottlesQuantity,
                    Icon = Resources.Load("youtube-subscribe") as Texture2D,
                    ButtonType = BottlesButtonType.SocialPromotion
                }

            };
        }

        public bool IsFree { get; set; }
        /// <summary>
        /// Number of chips the offer grants, drawn with the N0 format, which groups digits by the
        /// current culture; under en-US, 1200000 shows as "1,200,000".
        /// </summary>
        public int BottlesCount { get; set; }
        /// <summary>
        /// Set only on paid packs; social buttons keep the default 0 and would show as "$0.00".
        /// </summary>
        public float Price { get; set; }
        public Texture2D Icon { get; set; }

        public BottlesButtonType ButtonType { get; set; }
        public string InAppPurchaseId { get; set; }

        /// <summary>
        /// Both skins must be assigned before DisplayButton runs, because it reads
        /// OptionsSkin.button and InGameSkin.font directly; Start assigns them right after
        /// InitButtons.
        /// </summary>
        public GUISkin InGameSkin { get; set; }
        public GUISkin OptionsSkin { get; set; }

        /// <summary>
        /// Draws one row in a fixed order: Buy button, full-row background that serves as the tap
        /// target, optional icon, name, chip count and price. Later IMGUI calls paint over earlier
        /// ones, so the labels appear on top of the background. padding is added to every y
        /// coordinate, so the caller can place the row vertically without changing the layout
        /// rects.
        /// </summary>
        public override void DisplayButton(float padding, bool handleTap)
        {
            GUI.skin = MenuSkin;

            // The cast requires Info to hold a BottlesButtonInfo; Start assigns the inspector's
            // buttonsInfo to it.
            BottlesButtonInfo info = (BottlesButtonInfo)(IsChecked ? Info : Info);

            GUIStyle guiStyle = new GUIStyle(OptionsSkin.button);
            guiStyle.font = ButtonNameFont;
            guiStyle.padding.top = 2;

            // A click on this button is only logged and does not depend on handleTap; purchases
            // start from the background tap below.
            if (GUI.Button(
                Tools.ScaledRect(info.buyButtonRect.x, info.buyButtonRect.y + padding, info.buyButtonRect.width,
                    info.buyButtonRect.height, false, false), "Buy", guiStyle))
            {
                UnityEngine.Debug.Log("Buy button '" + Name + "' clicked");
            }

            guiStyle = new GUIStyle();
            guiStyle.normal.background = ButtonBackground;

            // ButtonSound is evaluated before handleTap, so the background is drawn on every pass;
            // when handleTap is false, a tap is simply ignored.
            if (AudioController.ButtonSound(
                    Tools.ScaledRect(info.backgroundRect.x, info.backgroundRect.y + padding,
                        info.backgroundRect.width, info.backgroundRect.height, true, false), string.Empty, guiStyle)
                && handleTap)
            {
                // Clearing every button first leaves this one as the only checked button.
                Instance.UncheckAll();
                SetChecked(this);

                // The event has no subscribers for a button that Start has not wired, so it is
                // checked for null before being raised.
                if (BottlesButtonClicked != null)
                {
                    BottlesButtonClicked(this);
                }
            }

            // Only social buttons load an icon, and Resources.Load yields null for a missing
            // asset; in either case no icon is drawn and the name is not shifted.
            if (Icon != null)
            {
                guiStyle = new GUIStyle();
                guiStyle.normal.background = Icon;
                AudioController.ButtonSound(
                    Tools.ScaledRect(info.iconRect.x, info.iconRect.y + padding, info.iconRect.width,
                        info.iconRect.height, false, false), string.Empty, guiStyle);
            }

            guiStyle = new GUIStyle();
            guiStyle.font = ButtonNameFont;
            guiStyle.fontSize = 30;
            guiStyle.alignment = TextAnchor.MiddleLeft;
            guiStyle.normal.textColor = new Color(0.85882354f, 0.5529412f, 0.0000000f);

            // With an icon present, the name moves right by the icon width plus iconPadding.width;
            // for example, with iconRect.width 64 and iconPadding.width 10 it starts 74 units
            // right of nameRect.x.
            GUI.Label(
                Tools.ScaledRect(
                    info.nameRect.x + (Icon != null ? info.iconPadding.width + info.iconRect.width : 0),
                    info.nameRect.y + padding, info.nameRect.width, info.nameRect.height, false, false), Name, guiStyle);

            guiStyle = new GUIStyle();
            guiStyle.font = InGameSkin.font;
            guiStyle.alignment = TextAnchor.MiddleRight;
            guiStyle.normal.textColor = IsBought ? new Color(0.85882354f, 0.5529412f, 0.0000000f) : new Color(0.85882354f, 0.5529412f, 0.0000000f);

            GUI.Label(
                Tools.ScaledRect(info.bottlesRect.x, info.bottlesRect.y + padding, info.bottlesRect.width,
                    info.bottlesRect.height, false, false), String.Format("{0:N0}", BottlesCount), guiStyle);

            guiStyle = new GUIStyle();
            guiStyle.font = info.priceFont;
            guiStyle.alignment = TextAnchor.MiddleRight;
            guiStyle.normal.textColor = new Color(0.85882354f, 0.5529412f, 0.0000000f);

            // The dollar sign is a literal and the amount is fixed to two decimals, so 4.99f is
            // drawn as "$4.99".
            GUI.Label(
                Tools.ScaledRect(info.priceRect.x, info.priceRect.y + padding, info.priceRect.width,
                    info.priceRect.height, false, false), String.Format("${0:0.00}", Price), guiStyle);
        }
    }

    private static bool IsIpad()
    {
        return false;
    }

    /// <summary>
    /// Marked Serializable so its rects and font can be set on buttonsInfo in the inspector; every
    /// button shares this single instance for layout.
    /// </summary>
    [Serializable]
    public class BottlesButtonInfo : MenuListButton.ButtonInfo
    {
        public Rect iconRect;
        public Rect bottlesRect;
        public Rect priceRect;
        public Font priceFont;

        public Rect iconPadding;

        public Rect buyButtonRect;
    }

    public enum BottlesButtonType
    {
        InAppPurchase,
        SocialPromotion
    }

    private const string UpgradeEverythingButtonId = "UpgradeEverything";
    private const string UpgradeEverythingButtonId1 = "UpgradeEverything1";
    private const string UpgradeEverythingButtonId2 = "UpgradeEverything2";
    private const string UpgradeEverythingButtonId3 = "UpgradeEverything3";
    private const string UpgradeEverythingButtonId4 = "UpgradeEverything4";
    private const string ShareOnFacebookButtonId = "ShareOnFacebook";
    private const string ShareOnTwitterButtonId = "ShareOnTwitter";
    private const string LikeOnFacebookButtonId = "LikeOnFacebook";
    private const string FollowOnTwitterButtonId = "FollowOnTwitter";
    private const string SubscribeOnYoutubeButtonId = "SubscribeOnYoutube";
    private const string ReviewInAppStoreButtonId = "ReviewInAppStore";
    private const int UpgradeEverythingBottlesQuantity = 7500;
    private const int UpgradeEverythingBottlesQuantity1 = 45000;
    private const int UpgradeEverythingBottlesQuantity2 = 180000;
    private const int UpgradeEverythingBottlesQuantity3 = 500000;
    private const int UpgradeEverythingBottlesQuantity4 = 1200000;

    private const int ShareOnFacebookBottlesQuantity = 500;
    private const int ShareOnTwitterBottlesQuantity = 500;
    private const int LikeOnFacebookBottlesQuantity = 1000;
    private const int FollowOnTwitterBottlesQuantity = 1000;
    private const int SubscribeOnYoutubeBottlesQuantity = 1000;
    private const int ReviewInAppStoreBottlesQuantity = 500;

    /// <summary>
    /// Appended after the button id rather than placed before it, which produces keys such as
    /// "LikeOnFacebookIsBought", the form InitButtons reads.
    /// </summary>
    private const string IsBoughtPlayerPrefsPrefix = "IsBought";

    public GUISkin menuSkin;
    public GUISkin optionsSkin;
    public GUISkin inGameSkin;

    public Texture2D buttonBackground;

    /// <summary>
    /// Given to every button as both Info and CheckedInfo, so checked rows use the same layout.
    /// </summary>
    public BottlesButtonInfo buttonsInfo;
    public Font buttonNameFont;

    public MenuScreen.ButtonsSeriesInfo seriesInfo;

    public Rect backButtonRect;
    public Rect bannerRect;

    public GUIStyle customGUIStyle;

    private static string UpgradeEverythingInAppPurchaseId = "com.ellavel.upgradeEverything1";
    private static string UpgradeEverythingInAppPurchaseId1 = "com.ellavel.upgradeEverything2";
    private static string UpgradeEverythingInAppPurchaseId2 = "com.ellavel.upgradeEverything3";
    private static string UpgradeEverythingInAppPurchaseId3 = "com.ellavel.upgradeEverything4";
    private static string UpgradeEverythingInAppPurchaseId4 = "com.ellavel.upgradeEverything5";
    private static string UpgradeEverythingInAppPurchaseId5 = "com.ellavel.lives";

    private static string[] InAppPurchaseIds = new string[]
    {
        UpgradeEverythingInAppPurchaseId, UpgradeEverythingInAppPurchaseId1, UpgradeEverythingInAppPurchaseId2,
        UpgradeEverythingInAppPurchaseId3, UpgradeEverythingInAppPurchaseId4, UpgradeEverythingInAppPurchaseId5
    };

    /// <summary>
    /// Requires a MenuScreen on the same GameObject, otherwise GetComponent yields null and the
    /// subscription throws. InitButtons must run before the loop, which reads Instance. The foreach
    /// casts each list entry to BottlesButton, which holds for every entry InitButtons creates.
    /// </summary>
    private void Start ()
    {
        GetComponent<MenuScreen>().OnNonScrollViewGUI += DisplayContent;

        BottlesButton.InitButtons();

        foreach (BottlesButton button in BottlesButton.Instance.Buttons)
        {
            button.ButtonBackground = buttonBackground;
            button.MenuSkin = menuSkin;
            button.Info = buttonsInfo;
            button.CheckedInfo = buttonsInfo;
            button.OptionsSkin = optionsSkin;
            button.InGameSkin = inGameSkin;
            button.ButtonNameFont = buttonNameFont;
            button.BottlesButtonClicked += OnBottlesButtonClicked;
        }
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Only paid packs whose buttons are not bought are passed to MenuScreen, so the social buttons
    /// are never drawn on this screen.
    /// </summary>
    void DisplayContent(bool handleTap)
    {
        float offset = 80f;

        // The group starts at the scaled 80-unit offset, so row coordinates inside the series are
        // relative to that point rather than to the top of the screen.
        GUI.BeginGroup(new Rect(0, Tools.ScaleScalar(offset), Screen.width, Screen.height));

        offset += GetComponent<MenuScreen>().DisplayButtonsSeries("Paid Chips",
            BottlesButton.Instance.GetNonBoughtButtonsById(new List<string>
            {
                UpgradeEverythingButtonId,
                UpgradeEverythingButtonId1,
                UpgradeEverythingButtonId2,
                UpgradeEverythingButtonId3,
                UpgradeEverythingButtonId4
            }), seriesInfo, handleTap);

        GUI.EndGroup();
    }

    /// <summary>
    /// Runs on every GUI event. The banner is a full button with an empty label whose tap requests
    /// the first paid pack id. Back unchecks all rows before switching the scene UI to the store
    /// menu, so no selection remains when the screen is next shown.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = menuSkin;

        if (AudioController.ButtonSound(Tools.ScaleRect(bannerRect), string.Empty, customGUIStyle))
        {
            BuyBottles(UpgradeEverythingInAppPurchaseId);
        }

        if (AudioController.ButtonSound(Tools.ScaleRect(backButtonRect, true, false), "Back"))
        {
            BottlesButton.Instance.UncheckAll();
            SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.StoreMenu);
        }
    }


    /// <summary>
    /// Paid packs pass their own purchase id to BuyBottles, while social buttons are told apart by
    /// Id; an id with no case does nothing.
    /// </summary>
    void OnBottlesButtonClicked(BottlesButton button)
    {
        switch (button.ButtonType)
        {
            case BottlesButtonType.InAppPurchase:
                BuyBottles(button.InAppPurchaseId);
                break;

            case BottlesButtonType.SocialPromotion:
                switch (button.Id)
                {
                    case ShareOnFacebookButtonId:
                        ShareOnFacebook();
                        break;

                    case ShareOnTwitterButtonId:
                        ShareOnTwitter();
                        break;

                    case LikeOnFacebookButtonId:
                        LikeOnFacebook();
                        break;

                    case FollowOnTwitterButtonId:
                        FollowOnTwitter();
                        break;

                    case SubscribeOnYoutubeButtonId:
                        SubscribeOnYoutube();
                        break;

                    case ReviewInAppStoreButtonId:
                        ReviewInAppStore();
                        break;
                }
                break;

            default:
                break;
        }
    }

    private void BuyBottles(string prod_id)
    {
    }

    private static void ShareOnFacebook()
    {

    }

    private static void ShareOnTwitter()
    {

    }

    /// <summary>
    /// Credits the chips first and then records the bought flag; it does not check IsBought itself,
    /// so each call credits again.
    /// </summary>
    private static void LikeOnFacebook()
    {
        AddBottlesToTotalBottlesCount(LikeOnFacebookBottlesQuantity);
        MarkButtonAsBought(LikeOnFacebookButtonId);
    }

    private static void FollowOnTwitter()
    {
        AddBottlesToTotalBottlesCount(FollowOnTwitterBottlesQuantity);
        MarkButtonAsBought(FollowOnTwitterButtonId);
    }

    private static void SubscribeOnYoutube()
    {
        AddBottlesToTotalBottlesCount(SubscribeOnYoutubeBottlesQuantity);
        MarkButtonAsBought(SubscribeOnYoutubeButtonId);
    }

    private static void ReviewInAppStore()
    {
        AddBottlesToTotalBottlesCount(ReviewInAppStoreBottlesQuantity);
        MarkButtonAsBought(ReviewInAppStoreButtonId);
    }

    /// <summary>
    /// Forwards the count to the StatsController singleton, which must exist whenever a reward
    /// handler runs.
    /// </summary>
    private static void AddBottlesToTotalBottlesCount(int addBottleCount)
    {
        StatsController.Instance.BuyBottleOnStore(addBottleCount);
    }

    /// <summary>
    /// Scans the whole list and updates every button whose Id matches, setting IsBought in memory
    /// and writing 1 to PlayerPrefs under the id followed by "IsBought"; without an explicit Save,
    /// Unity writes the prefs to disk on its own schedule, such as on quit.
    /// </summary>
    private static void MarkButtonAsBought(string buttonId)
    {
        foreach (var button in BottlesButton.Instance.Buttons)
        {
            if (button.Id == buttonId)
            {
                UnityEngine.Debug.Log(button.Id);
                button.IsBought = true;
                PlayerPrefs.SetInt(button.Id + IsBoughtPlayerPrefsPrefix, 1);
            }
        }
    }
}
