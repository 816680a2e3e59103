/*
 * Runs the in-game store screen, where the player spends a gem count on power-up upgrades,
 * vehicles and a locked mode. Start builds the shared StoreButton catalogue from PlayerPrefs and
 * copies the inspector skins, fonts and textures onto every item. OnGUI draws the fixed header,
 * and DisplayContent draws the scrolling item list each time MenuScreen raises its scroll-view
 * event. Buy and select clicks in StoreButton.DisplayButton come back through events to the
 * private handlers here. Those handlers write purchases, levels, prices and the chosen vehicle
 * back to PlayerPrefs under keys built as item id plus a suffix.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class StoreMenuController : MonoBehaviour
{
	/// <summary>
	/// Built from the six product-id strings declared below it, in that order.
	/// </summary>
	private static string[] InAppPurchaseIds = new string[] { UpgradeEverythingInAppPurchaseId, UpgradeEverythingInAppPurchaseId1, UpgradeEverythingInAppPurchaseId2, UpgradeEverythingInAppPurchaseId3, UpgradeEverythingInAppPurchaseId4, UpgradeEverythingInAppPurchaseId5 };
	private static string UpgradeEverythingInAppPurchaseId = "com.ellavel.upgradeEverything1";
    private static string UpgradeEverythingInAppPurchaseId1 = "com.ellavel.upgradeEverything2";
    private static string UpgradeEverythingInAppPurchaseId2 = "com.ellavel.upgradeEverything3";
    private static string UpgradeEverythingInAppPurchaseId3 = "com.ellavel.upgradeEverything4";
    private static string UpgradeEverythingInAppPurchaseId4 = "com.ellavel.upgradeEverything5";
    private static string UpgradeEverythingInAppPurchaseId5 = "com.ellavel.lives";
	
	/// <summary>
	/// Item ids are shown to no one: they are the PlayerPrefs key stems and the lookup keys for
	/// GetButtonsById.
	/// </summary>
	public const string GoldenStaffButtonId = "GoldenStaff";
	public const string WormHoleButtonId = "WormHole";
	public const string WineBoosterButtonId = "WineBooster";
	public const string TigerClawButtonId = "TigerClaw";
	
	public const string TheFatDragonButtonId = "TheFatDragon";
	public const string HoverBoardButtonId = "HoverBoard";
	public const string StolenCapeButtonId = "StolenCape";
	public const string UFOFromPlutoButtonId = "UFOFromPluto";
	
	public const string SurvivalModeButtonId = "SurvivalMode";

	/// <summary>
	/// Although named as prefixes, these are appended after an item id, so the keys read e.g.
	/// "GoldenStaffLevel", "WormHoleBottlesCount" and "HoverBoardIsBought".
	/// </summary>
	public const string LevelPlayerPrefsPrefix = "Level";
	public const string BottlesCountPlayerPrefsPrefix = "BottlesCount";
	public const string IsBoughtPlayerPrefsPostfix = "IsBought";
	/// <summary>
	/// Holds the chosen vehicle as the integer value of PersonController.PlayerVehicle.
	/// </summary>
	public const string PlayerVehicleKey = "PlayerVehicle";
	
	private const int UpgradeEverythingBottlesQuantity = 300000;
	
	/// <summary>
	/// Power-ups run from level 0 up to this value; reaching it marks the item bought and stops
	/// further upgrades.
	/// </summary>
	public const int MaxPowerUpLevel = 5;
	/// <summary>
	/// Indexed by the current level to give the price of the next upgrade: level 0 costs 1000, and
	/// after one upgrade level 1 reads 3000. Index 5 is never read, because reaching level 5 marks
	/// the item bought instead.
	/// </summary>
	private static readonly int[] PowerUpUpgradePrices = new int[MaxPowerUpLevel] { 1000, 3000, 8000, 10000, 15000 };
	
	public GUISkin menuSkin;
	public GUISkin inGameSkin;
	public GUISkin optionsSkin;

	public Font bottlesFont;
	public Font buttonNameFont;
	public Font descriptionFont;
	
	public Rect bottlesRect;
	public Rect bottlesIconRect;
	
	public Rect getBottlesButtonRect;
	
	public Rect backButtonRect;
	
	public Rect bannerRect;
	
	public Rect labelsRect;
	
	/// <summary>
	/// Layout used while an item is not checked; buttonsCheckedInfo below is used for the checked
	/// (expanded) item.
	/// </summary>
	public StoreButtonInfo buttonsInfo;
	public StoreButtonInfo buttonsCheckedInfo;

	/// <summary>
	/// These paddings and labelsRect are passed to MenuScreen.DisplayButtonsSeries for each section
	/// heading.
	/// </summary>
	public float labelsTopPadding;
	public float labelsBottomPadding;
	
	public float buttonsPadding;
	
	public Texture2D buttonBackground;
	public Texture2D iconBackground;
	public Texture2D bottleIcon;
	public Texture2D levelIconOn;
	public Texture2D levelIconOff;
	
	public Texture2D bannerTexture;
	
	public GUIStyle customGUIStyle;

	[Serializable]
	public class StoreButtonInfo : MenuListButton.ButtonInfo
	{
		public Rect iconRect;
		public Rect iconPadding;
		
		public Rect iconBackgroundRect;
		
		public Rect bottlesRect;
		
		public Rect descriptionRect;
		
		public Rect bottleIconRect;
		
		public Rect levelIconRect;
		/// <summary>
		/// Horizontal step between successive level pips; pip i is drawn at levelIconRect.x + i *
		/// levelIconPaddingX.
		/// </summary>
		public float levelIconPaddingX;
		
		public Rect buyButtonRect;
	}
	
	/// <summary>
	/// Selects which purchase handler runs in OnBuyButtonClicked: PowerUp upgrades by level,
	/// Vehicle buys and equips, Location only unlocks.
	/// </summary>
	public enum StoreMenuButtonType
	{
		PowerUp,
		Vehicle,
		Location
	}
	
	/// <summary>
	/// Only HoverBoard, StolenCape and UFOFromPluto can be unowned; any other vehicle leaves the id
	/// null and counts as owned. For the three, the result is whether the stored
	/// "&lt;id&gt;IsBought" value is non-zero, and an absent key reads as 0, meaning not bought.
	/// </summary>
	public static bool IsVehicleBought(PersonController.PlayerVehicle vehicle)
	{
		string playerPrefsId = null;
		
		switch (vehicle)
		{
		case PersonController.PlayerVehicle.HoverBoard:
			playerPrefsId = HoverBoardButtonId;
			break;
			
		case PersonController.PlayerVehicle.StolenCape:
			playerPrefsId = StolenCapeButtonId;
			break;
			
		case PersonController.PlayerVehicle.UFOFromPluto:
			playerPrefsId = UFOFromPlutoButtonId;
			break;
		}
		
		if (playerPrefsId == null)
		{
			return true;
		}
		else
		{
			return PlayerPrefs.GetInt(playerPrefsId + IsBoughtPlayerPrefsPostfix) != 0;
		}
	}
	
	/// <summary>
	/// Serves both as the catalogue container (the static Instance, whose Buttons list holds every
	/// item) and as the type of each item in that list.
	/// </summary>
	private class StoreButton : MenuListButton
	{
		/// <summary>
		/// Created by InitButtons; the bulk operations UncheckAll, UnselectAll and GetButtonsById
		/// are called on this container.
		/// </summary>
		public static StoreButton Instance;

		public delegate void StoreButtonEventsHandler(StoreButton button);

		public event StoreButtonEventsHandler OnBuyButtonClicked;
        public event StoreButtonEventsHandler OnStoreItemSelected;
		
		/// <summary>
		/// Power-up items carry PlayerVehicle.None and vehicle or location items carry
		/// PowerUpType.None, so only the field matching ButtonType is meaningful.
		/// </summary>
		public StoreMenuButtonType ButtonType { get; set; }
		public PersonController.PlayerVehicle PlayerVehicle { get; set; }
		public PowerUp.PowerUpType PowerUpType { get; set; }
		
		public int BottlesCount { get; set; }
		/// <summary>
		/// -1 marks an item without levels: no level pips are drawn and its description is always
		/// visible.
		/// </summary>
		public int Level { get; set; }
		
		public string AchievementId { get; set; }
		
		public GUISkin OptionsSkin { get; set; }
		public GUISkin InGameSkin { get; set; }
		
		public Font DescriptionFont { get; set; }
		
		public Texture2D IconBackground { get; set; }
		public Texture2D Icon { get; set; }
		public Texture2D BottleIcon { get; set; }
		public Texture2D LevelIconOn { get; set; }
		public Texture2D LevelIconOff { get; set; }

		/// <summary>
		/// Must run before Start walks Instance.Buttons. Each call builds a fresh catalogue from
		/// the current PlayerPrefs, replacing the previous Instance.
		/// </summary>
		public static void InitButtons()
		{
			Instance = new StoreButton
			{
				Buttons = new List<MenuListButton>
                {
					new StoreButton
					{
						// Power-up price falls back to the level-0 price when no price has been
						// saved yet; the level falls back to 0 and the bought flag to false.
						Id							= StoreMenuController.GoldenStaffButtonId,
						Name						= "Magnet",
						ButtonType					= StoreMenuButtonType.PowerUp,
						PowerUpType 				= PowerUp.PowerUpType.GoldenStaff,
						PlayerVehicle				= PersonController.PlayerVehicle.None,
                        BottlesCount				= PlayerPrefs.GetInt(StoreMenuController.GoldenStaffButtonId + StoreMenuController.BottlesCountPlayerPrefsPrefix, StoreMenuController.PowerUpUpgradePrices[0]),
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.GoldenStaffButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
                        IsSelected					= false,
						Description 				= "Increase the duration of the Magnet",
						Level						= PlayerPrefs.GetInt(StoreMenuController.GoldenStaffButtonId + StoreMenuController.LevelPlayerPrefsPrefix, 0),
						AchievementId				= "in.ellavel.gangnamrun.fullyupgrademagnet",
						Icon						= Resources.Load("icon-golden-staff") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.WormHoleButtonId,
						Name						= "Doodle Doo",
						ButtonType					= StoreMenuButtonType.PowerUp,
						PowerUpType 				= PowerUp.PowerUpType.WormHole,
						PlayerVehicle				= PersonController.PlayerVehicle.None,
						BottlesCount				= PlayerPrefs.GetInt(StoreMenuController.WormHoleButtonId + StoreMenuController.BottlesCountPlayerPrefsPrefix, StoreMenuController.PowerUpUpgradePrices[0]),
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.WormHoleButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= false,
						Description 				= "Increase the duration of the Doodle Doo",
						Level						= PlayerPrefs.GetInt(StoreMenuController.WormHoleButtonId + StoreMenuController.LevelPlayerPrefsPrefix, 0),
						AchievementId				= "in.ellavel.gangnamrun.fullyupgradedoodledoo",
						Icon						= Resources.Load("icon-wormhole") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.WineBoosterButtonId,
						Name						= "Big Bite",
						ButtonType					= StoreMenuButtonType.PowerUp,
						PowerUpType 				= PowerUp.PowerUpType.WineBooster,
						PlayerVehicle				= PersonController.PlayerVehicle.None,
						BottlesCount				= PlayerPrefs.GetInt(StoreMenuController.WineBoosterButtonId + StoreMenuController.BottlesCountPlayerPrefsPrefix, StoreMenuController.PowerUpUpgradePrices[0]),
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.WineBoosterButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= false,
						Description 				= "Increase the duration of the Big Bite",
						Level						= PlayerPrefs.GetInt(StoreMenuController.WineBoosterButtonId + StoreMenuController.LevelPlayerPrefsPrefix, 0),
						AchievementId				= "in.ellavel.gangnamrun.fullyupgrade2xbigbite",
						Icon						= Resources.Load("icon-megabottle") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.TigerClawButtonId,
						Name						= "Shield",
						ButtonType					= StoreMenuButtonType.PowerUp,
						PowerUpType 				= PowerUp.PowerUpType.TigerClaw,
						PlayerVehicle				= PersonController.PlayerVehicle.None,
						BottlesCount				= PlayerPrefs.GetInt(StoreMenuController.TigerClawButtonId + StoreMenuController.BottlesCountPlayerPrefsPrefix, StoreMenuController.PowerUpUpgradePrices[0]),
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.TigerClawButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= false,
						Description 				= "Increase the duration of the Shield",
						Level						= PlayerPrefs.GetInt(StoreMenuController.TigerClawButtonId + StoreMenuController.LevelPlayerPrefsPrefix, 0),
						AchievementId				= "in.ellavel.gangnamrun.fullyupgradeshield",
						Icon						= Resources.Load("icon-lion") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.TheFatDragonButtonId,
						Name						= "The Fat Dragon",
						ButtonType					= StoreMenuButtonType.Vehicle,
						PowerUpType					= PowerUp.PowerUpType.None,
						PlayerVehicle				= PersonController.PlayerVehicle.TheFatDragon,
						BottlesCount				= 0,
						IsBought					= true,
						IsSelected					= PlayerPrefs.GetInt(StoreMenuController.PlayerVehicleKey, 0) == (int) PersonController.PlayerVehicle.TheFatDragon,
						Description					= "Die once and start again",
						Level						= -1,
						AchievementId				= null,
						Icon						= Resources.Load("icon-dragon") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.HoverBoardButtonId,
						Name						= "BMX",
						ButtonType					= StoreMenuButtonType.Vehicle,
						PowerUpType					= PowerUp.PowerUpType.None,
						PlayerVehicle				= PersonController.PlayerVehicle.HoverBoard,
						BottlesCount				= 25000,
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.HoverBoardButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= PlayerPrefs.GetInt(StoreMenuController.PlayerVehicleKey, 0) == (int) PersonController.PlayerVehicle.HoverBoard,
						Description					= "2 Lives always when you upgrade\nto BMX",
						Level						= -1,
						AchievementId				= "in.ellavel.gangnamrun.unlockhoverboard",
						Icon						= Resources.Load("icon-hoverboard") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.StolenCapeButtonId,
						Name						= "Stolen Cape",
						ButtonType					= StoreMenuButtonType.Vehicle,
						PowerUpType					= PowerUp.PowerUpType.None,
						PlayerVehicle				= PersonController.PlayerVehicle.StolenCape,
						BottlesCount				= 30000,
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.StolenCapeButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= PlayerPrefs.GetInt(StoreMenuController.PlayerVehicleKey, 0) == (int) PersonController.PlayerVehicle.StolenCape,
						Description					= "3 Lives always when you upgrade\nto the Stolen Cape",
						Level						= -1,
						AchievementId				= "in.ellavel.gangnamrun.unlockstolencape",
						Icon						= Resources.Load("icon-stolencape") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.UFOFromPlutoButtonId,
						Name						= "UFO",
						ButtonType					= StoreMenuButtonType.Vehicle,
						PowerUpType					= PowerUp.PowerUpType.None,
						PlayerVehicle				= PersonController.PlayerVehicle.UFOFromPluto,
						BottlesCount				= 45000,
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.UFOFromPlutoButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= PlayerPrefs.GetInt(StoreMenuController.PlayerVehicleKey, 0) == (int) PersonController.PlayerVehicle.UFOFromPluto,
						Description					= "5 Lives always when you upgrade\nto the UFO",
						Level						= -1,
						AchievementId				= "in.ellavel.gangnamrun.unlockufofrompluto",
						Icon						= Resources.Load("icon-ufo") as Texture2D
					},
					new StoreButton
					{
						Id							= StoreMenuController.SurvivalModeButtonId,
						Name						= "Survival Mode",
						ButtonType					= StoreMenuButtonType.Location,
						PowerUpType					= PowerUp.PowerUpType.None,
						PlayerVehicle				= PersonController.PlayerVehicle.None,
						BottlesCount				= 50000,
						IsBought					= Convert.ToBoolean( PlayerPrefs.GetInt(StoreMenuController.SurvivalModeButtonId + StoreMenuController.IsBoughtPlayerPrefsPostfix )),
						IsSelected					= false,
						Description					= "No Gems. No Fly\nThink you can beat this?",
						Level						= -1,
						AchievementId				= null,
						Icon						= Resources.Load("icon-survival") as Texture2D
					}
				}
			};
		}
		
		/// <summary>
		/// Draws one store row: padding is this row's vertical offset, added to every rect's y, and
		/// handleTap says whether a background tap may change the selection.
		/// </summary>
		public override void DisplayButton(float padding, bool handleTap)
		{
			GUI.skin = MenuSkin;
			
			// The checked row uses the alternate layout, so it can grow to show the description
			// and the level pips in their checked positions.
			StoreButtonInfo info = (IsChecked) ? (StoreButtonInfo)CheckedInfo : (StoreButtonInfo)Info;

			// The click area of the buy button is drawn first and without text, so it handles the
			// press. The visible "Buy" caption is drawn further down, and only for unbought items.
			if (AudioController.ButtonSound(Tools.ScaledRect(info.buyButtonRect.x, info.buyButtonRect.y + padding, info.buyButtonRect.width, info.buyButtonRect.height, false, false), "", new GUIStyle(OptionsSkin.button) { font = ButtonNameFont, padding = { top = 2 } }))
			{
				Debug.Log("Buy button '" + Name + "' clicked");
				
				if (OnBuyButtonClicked != null)
				{
					OnBuyButtonClicked(this);
				}
			}
			
			// A tap on the row background checks only this row. A bought item also raises
			// OnStoreItemSelected, which lets a tapped vehicle become the active one.
			if (AudioController.ButtonSound(Tools.ScaledRect(info.backgroundRect.x, info.backgroundRect.y + padding, info.backgroundRect.width, info.backgroundRect.height, true, false), "", new GUIStyle() { normal = { background = ButtonBackground }}))
			{
				if (handleTap)
				{
					Instance.UncheckAll();
				
					SetChecked(this);
					
					if (IsBought && OnStoreItemSelected != null)
					{
						OnStoreItemSelected(this);
					}
				}
			}
			
			if (!IsBought)
			{
				AudioController.ButtonSound(Tools.ScaledRect(info.buyButtonRect.x, info.buyButtonRect.y + padding, info.buyButtonRect.width, info.buyButtonRect.height, false, false), "Buy", new GUIStyle(OptionsSkin.button) { font = ButtonNameFont, padding = { top = 2 } });
			}
			
			// Icons and the bottle image are drawn through ButtonSound as image buttons; their
			// click results are ignored, so they only display.
			if (Icon != null)
			{
				AudioController.ButtonSound(Tools.ScaledRect(info.iconRect.x, info.iconRect.y + padding, info.iconRect.width, info.iconRect.height, false, false), "", new GUIStyle() { normal = { background = Icon }});
			}
			
			GUI.Label(Tools.ScaledRect(info.nameRect.x, info.nameRect.y + padding, info.nameRect.width, info.nameRect.height, false, false), Name, new GUIStyle() { font = ButtonNameFont, alignment = TextAnchor.MiddleLeft, normal = { textColor = new Color(219f/255f, 141f/255f, 0/255f) } });
			
			string buyLabel;
			
			// Unbought items show their price with thousands grouping from the current culture,
			// e.g. 25000 as "25,000" in English. Bought items show "Active" if selected, otherwise
			// "Bought".
			if (!IsBought)
			{
				buyLabel = string.Format("{0:N0}", BottlesCount);
			}
			else if (IsSelected)
			{
				buyLabel = "Active";
			}
			else
			{
				buyLabel = "Bought";
			}
			
			GUI.Label(Tools.ScaledRect(info.bottlesRect.x, info.bottlesRect.y + padding, info.bottlesRect.width, info.bottlesRect.height, false, false), buyLabel, new GUIStyle() { font = InGameSkin.font, alignment = TextAnchor.MiddleRight, normal = { textColor = (IsBought) ? new Color(219f/255f, 141f/255f, 0/255f) : new Color(219f/255f, 141f/255f, 0/255f) } });
			
			if (!IsBought)
			{
				AudioController.ButtonSound(Tools.ScaledRect(info.bottleIconRect.x, info.bottleIconRect.y + padding, info.bottleIconRect.width, info.bottleIconRect.height, false, false), "", new GUIStyle() { normal = { background = BottleIcon }});
			}
			
			// Five pips are drawn, and pip i is lit when i <= Level - 1; Level 3 lights pips 0, 1
			// and 2 and leaves 3 and 4 dark.
			if (Level > -1)
			{
				for (int i = 0; i != StoreMenuController.MaxPowerUpLevel; i++)
				{
					AudioController.ButtonSound(Tools.ScaledRect(info.levelIconRect.x + i * info.levelIconPaddingX, info.levelIconRect.y + padding, info.levelIconRect.width, info.levelIconRect.height, false, false), "", new GUIStyle() { normal = { background = (i <= Level - 1) ? LevelIconOn : LevelIconOff }});
				}
			}
			
			// Items without levels always show their description, and always in the unchecked
			// layout. Power-ups show it only while checked, in the checked layout.
			if (Level == -1 || IsChecked)
			{
				StoreButtonInfo descriptionInfo = (Level == -1) ? (StoreButtonInfo) Info : info;
				
				GUI.Label(Tools.ScaledRect(descriptionInfo.descriptionRect.x, descriptionInfo.descriptionRect.y + padding, descriptionInfo.descriptionRect.width, descriptionInfo.descriptionRect.height, false, false), Description, new GUIStyle() { font = DescriptionFont, alignment = TextAnchor.MiddleLeft, normal = { textColor = new Color(0/255f, 0/255f, 0/255f) } });
			}
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// Subscribing here means MenuScreen calls DisplayContent from inside its scroll view; the
		// handleTap it passes reaches each row.
		GetComponent<MenuScreen>().OnScrollViewGUI += DisplayContent;
		
		// Runs before the loop, because the loop reads Instance.Buttons.
		StoreButton.InitButtons();
		
		foreach (StoreButton button in StoreButton.Instance.Buttons)
		{
			button.ButtonBackground 		= buttonBackground;
			
			button.MenuSkin					= menuSkin;
			
			button.Info						= buttonsInfo;
			button.CheckedInfo				= buttonsCheckedInfo;
			
			button.OptionsSkin				= optionsSkin;
			button.InGameSkin				= inGameSkin;
			
			button.ButtonNameFont			= buttonNameFont;
			button.DescriptionFont			= descriptionFont;

			button.IconBackground			= iconBackground;
			button.BottleIcon				= bottleIcon;
			button.LevelIconOn				= levelIconOn;
			button.LevelIconOff				= levelIconOff;
			
			// Every item routes its buy and select events to this controller's handlers.
			button.OnBuyButtonClicked += OnBuyButtonClicked;
            button.OnStoreItemSelected += OnStoreItemSelected;
		}
	}
		
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Draws the parts outside the scroll list: the banner, the player's gem total, the "Get Gems"
	/// button that opens the gems menu, and Back.
	/// </summary>
	void OnGUI()
	{
		if(AudioController.ButtonSound(Tools.ScaleRect(bannerRect), "", customGUIStyle))
			BuyBottles(StoreMenuController.UpgradeEverythingInAppPurchaseId);
			
		GUI.skin = menuSkin;
		
		GUIStyle bottlesLabelStyle = new GUIStyle()
		{
			font = bottlesFont,
			fontSize = 30,
			alignment = TextAnchor.MiddleLeft,
			normal = { textColor = new Color(219f/255f, 141f/255f, 0f/255f) }
		};
		
		// The total is read from StatsController on every GUI pass, so it reflects purchases at
		// once.
		GUI.Label(Tools.ScaleRect(bottlesRect, false, false), string.Format("{0:N0}", StatsController.Instance.TotalBottles), bottlesLabelStyle);
		
		GUIStyle bottleIconStyle = new GUIStyle()
		{
			normal = { background = bottleIcon }
		};
		
		AudioController.ButtonSound(Tools.ScaleRect(bottlesIconRect, false, false), "", bottleIconStyle);
		
		if (AudioController.ButtonSound(Tools.ScaleRect(getBottlesButtonRect), "Get Gems"))
		{
			SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.BottlesMenu);
		}
		
		if (AudioController.ButtonSound(Tools.ScaleRect(backButtonRect, true, false), "Back"))
		{
			// Clears the checked row before leaving, so the store reopens with all rows collapsed.
			StoreButton.Instance.UncheckAll();
			SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.MainMenu);
		}
	}
	
	/// <summary>
	/// Stacks three sections vertically. labelsY adds up the height each DisplayButtonsSeries call
	/// returns, in unscaled units, and is scaled only when placing the next group. If the first
	/// section reports 500, the second group starts at ScaleScalar(500).
	/// </summary>
	private void DisplayContent(bool handleTap)
	{
		float labelsY = 0;

		// The group offsets the section, so rows inside it lay out from y 0.
		GUI.BeginGroup(new Rect(0, Tools.ScaleScalar(labelsY), Screen.width, Screen.height));
		
		MenuScreen.ButtonsSeriesInfo buttonInfo = new MenuScreen.ButtonsSeriesInfo
		{
			buttonsPadding		= new Rect(0, 0, 0, buttonsPadding),
			labelBottomPadding	= labelsBottomPadding,
			labelTopPadding		= labelsTopPadding,
			labelRect			= labelsRect
		};
		
		// Ids are looked up in the shared catalogue, and the list order sets the row order within
		// the section.
		labelsY += GetComponent<MenuScreen>().DisplayButtonsSeries("Powerups", StoreButton.Instance.GetButtonsById(new List<string>
		{
			GoldenStaffButtonId,
			WormHoleButtonId,
			WineBoosterButtonId,
			TigerClawButtonId
		}), buttonInfo, handleTap);
		
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(0, Tools.ScaleScalar(labelsY), Screen.width, Screen.height));
		
		labelsY += GetComponent<MenuScreen>().DisplayButtonsSeries("Vehicles & Lives", StoreButton.Instance.GetButtonsById(new List<string>
		{
			TheFatDragonButtonId,
			HoverBoardButtonId,
			StolenCapeButtonId,
			UFOFromPlutoButtonId
		}), buttonInfo, handleTap);
		
		GUI.EndGroup();

		GUI.BeginGroup(new Rect(0, Tools.ScaleScalar(labelsY), Screen.width, Screen.height));
		
		labelsY += GetComponent<MenuScreen>().DisplayButtonsSeries("Unlock Levels", StoreButton.Instance.GetButtonsById(new List<string>
		{
			SurvivalModeButtonId
		}), buttonInfo, handleTap);
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Dispatches a buy click to the handler for the item's kind.
	/// </summary>
	private void OnBuyButtonClicked(StoreButton button)
	{
		switch (button.ButtonType)
		{
		case StoreMenuButtonType.PowerUp:
			OnUpgradePowerUpButtonClicked(button);
            
            var powerUpEventData = new Dictionary<string, string>();
            powerUpEventData.Add("Power up", button.Name);
            powerUpEventData.Add(LevelPlayerPrefsPrefix, button.Level.ToString());
			
			break;
			
		case StoreMenuButtonType.Vehicle:
			OnBuyVehicleButtonClicked(button);
            
            var vehicleEventData = new Dictionary<string, string>();
            vehicleEventData.Add("Vehicle", button.Name);
			
			break;

		case StoreMenuButtonType.Location:
			OnBuyLocationButtonClicked(button);
            
            var locationEventData = new Dictionary<string, string>();
            locationEventData.Add("Location", button.Name);
			
			break;
		}
	}
	
	/// <summary>
	/// Raises the level by one and saves it, then updates the power-up's duration for the new
	/// level. At max level the item is marked bought and its achievement reported. Otherwise the
	/// next price is saved: a click at level 1 moves to level 2 and sets the price to
	/// PowerUpUpgradePrices[2] = 8000. Clicks at max level do nothing.
	/// </summary>
	private void OnUpgradePowerUpButtonClicked(StoreButton button)
	{
		if (button.Level < StoreMenuController.MaxPowerUpLevel)
        {
            Debug.Log("Distract gems:" + button.BottlesCount);
            
            button.Level++;
            PlayerPrefs.SetInt(button.Id + StoreMenuController.LevelPlayerPrefsPrefix, button.Level);
            
            PowerUp.SetPowerUpDurationTimeForPowerUpType(button.PowerUpType, button.Level);
            
            if (button.Level >= StoreMenuController.MaxPowerUpLevel)
            {
                MarkItemAsBought(button);
                
                ReportButtonAchievement(button);
            }
            else
            {
                button.BottlesCount = StoreMenuController.PowerUpUpgradePrices[button.Level];
                
                PlayerPrefs.SetInt(button.Id + StoreMenuController.BottlesCountPlayerPrefsPrefix, button.BottlesCount);
            }
		}
	}
    
    /// <summary>
    /// Does the same level-up steps, but only after StatsController.TakeBottleLikeGameCoins
    /// succeeds for the current price; otherwise it shows the "Get Gems" dialog and changes
    /// nothing.
    /// </summary>
    private void OnUpgradePowerUpButtonClicked_old(StoreButton button)
	{
		if (button.Level < StoreMenuController.MaxPowerUpLevel)
        {
            Debug.Log("Distract gems:" + button.BottlesCount);
            if (StatsController.TakeBottleLikeGameCoins(button.BottlesCount))
            {
                button.Level++;
                PlayerPrefs.SetInt(button.Id + StoreMenuController.LevelPlayerPrefsPrefix, button.Level);
                
                PowerUp.SetPowerUpDurationTimeForPowerUpType(button.PowerUpType, button.Level);
                
                if (button.Level >= StoreMenuController.MaxPowerUpLevel)
                {
                    MarkItemAsBought(button);
                    
                    ReportButtonAchievement(button);
                }
                else
                {
                    button.BottlesCount = StoreMenuController.PowerUpUpgradePrices[button.Level];
                    
                    PlayerPrefs.SetInt(button.Id + StoreMenuController.BottlesCountPlayerPrefsPrefix, button.BottlesCount);
                }
            }
            else
			{
				GetComponent<MenuScreen>().ShowDialog("Get Gems", "Sorry, you have too few football to purchase the item.", MenuScreen.DialogInfo.DialogButtonsType.Ok, null, null, null);
			}
		}
	}

	/// <summary>
	/// Items with a null AchievementId, such as The Fat Dragon and Survival Mode, report nothing.
	/// </summary>
	private static void ReportButtonAchievement(StoreButton button)
	{
		if (button.AchievementId != null)
		{
			AchievementsController.ReportAchievement(button.AchievementId);
		}
	}

	/// <summary>
	/// If the price is taken, the vehicle is saved as bought, equipped at once and its achievement
	/// reported. If not, only the dialog is shown and nothing is saved.
	/// </summary>
	private void OnBuyVehicleButtonClicked(StoreButton button)
	{
		if (StatsController.TakeBottleLikeGameCoins(button.BottlesCount))
		{
			MarkItemAsBought(button);
			
			SelectPlayerVehicle(button);
			
			ReportButtonAchievement(button);
		}
		else
		{
			GetComponent<MenuScreen>().ShowDialog("Get Gems", "Sorry, you have too few football to purchase the item.", MenuScreen.DialogInfo.DialogButtonsType.Ok, null, null, null);
		}
	}

	/// <summary>
	/// A location is only unlocked; nothing is selected or reported.
	/// </summary>
	private void OnBuyLocationButtonClicked(StoreButton button)
	{
		if (StatsController.TakeBottleLikeGameCoins(button.BottlesCount))
		{
			MarkItemAsBought(button);
		}
		else
		{
			GetComponent<MenuScreen>().ShowDialog("Get Gems", "Sorry, you have too few football to purchase the item.", MenuScreen.DialogInfo.DialogButtonsType.Ok, null, null, null);
		}
	}
    
    /// <summary>
    /// Raised only for bought items by a background tap; power-ups and locations have nothing to
    /// equip, so only vehicles act.
    /// </summary>
    private static void OnStoreItemSelected(StoreButton button)
	{
		if (button.ButtonType == StoreMenuButtonType.Vehicle)
		{
			SelectPlayerVehicle(button);
		}
	}

    /// <summary>
    /// Saves the flag as 1, the value IsVehicleBought and InitButtons read as bought. Unchecking
    /// all then collapses the expanded row, which has just changed from price to status.
    /// </summary>
    private static void MarkItemAsBought(StoreButton button)
    {
        button.IsBought = true;
        PlayerPrefs.SetInt(button.Id + StoreMenuController.IsBoughtPlayerPrefsPostfix, 1);
        
        StoreButton.Instance.UncheckAll();
    }
	
	/// <summary>
	/// The stored integer is what InitButtons compares against each vehicle to restore IsSelected
	/// on the next load. UnselectAll runs first so only one vehicle shows "Active".
	/// </summary>
	private static void SelectPlayerVehicle(StoreButton button)
	{
		PlayerPrefs.SetInt(StoreMenuController.PlayerVehicleKey, (int) button.PlayerVehicle);
		
		StoreButton.Instance.UnselectAll();
		
		button.IsSelected = true;
	}

	private void BuyBottles(string prod_id)
	{
	}
	
	/// <summary>
	/// Passes the amount straight to StatsController.Instance.BuyBottleOnStore.
	/// </summary>
	private static void AddBottlesToTotalBottlesCount(int addBottleCount)
	{
		StatsController.Instance.BuyBottleOnStore(addBottleCount);
	}
		
} // end StoreMenuController
