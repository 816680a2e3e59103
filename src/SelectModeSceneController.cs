/*
 * Keeps one menu screen of the select-mode scene visible at a time, chosen by UIType. Awake
 * publishes a static Instance and hides all six menus, Start shows the main menu, and SetUiType
 * hides the current menu, shows the requested one and records it, first carrying cloud positions
 * across when both menus exist.
 */
using UnityEngine;

public class SelectModeSceneController : MonoBehaviour {
    public MenuScreen mainMenu;
    public MenuScreen optionsMenu;
    public MenuScreen statsMenu;
    public MenuScreen storeMenu;
    public MenuScreen bottlesMenu;
    public MenuScreen locationMenu;

    public enum UIType {
        MainMenu = 0,
        OptionsMenu = 1,
        StatsMenu = 2,
        StoreMenu = 3,
        BottlesMenu = 4,
        LocationMenu = 5,
        /// <summary>
        /// None maps to no menu in GetMenu, so hiding or showing it does nothing.
        /// </summary>
        None = 10
    }

    /// <summary>
    /// Starts as MainMenu, the enum's zero value, which matches the menu Start shows.
    /// </summary>
    public UIType CurrentType { get; private set; }
    public static SelectModeSceneController Instance;

    private MenuScreen GetMenu(UIType type) {
        switch (type) {
            case UIType.MainMenu:
                return mainMenu;

            case UIType.OptionsMenu:
                return optionsMenu;

            case UIType.StatsMenu:
                return statsMenu;

            case UIType.StoreMenu:
                return storeMenu;

            case UIType.BottlesMenu:
                return bottlesMenu;

            case UIType.LocationMenu:
                return locationMenu;

            default:
                return null;
        }
    }

    private void SetMenuVisibility(UIType type, bool visible) {
        MenuScreen menu = GetMenu(type);
        if (menu != null) {
            menu.gameObject.SetActiveRecursively(visible);
        }
    }

    private void HideMenu(UIType type) {
        SetMenuVisibility(type, false);
    }

    private void ShowMenu(UIType type) {
        SetMenuVisibility(type, true);
        MenuScreen menu = GetMenu(type);
        if (menu != null)
            menu.ResetCloudsDeltaTime();
    }

    public void SetUiType(UIType type) {
        MenuScreen currentMenu = GetMenu(CurrentType);
        MenuScreen newMenu = GetMenu(type);

        if (currentMenu != null && newMenu != null) {
            // The count comes from the new menu while the same index reads the current menu, so
            // both cloud lists must line up one-to-one.
            for (int i = 0; i != newMenu.clouds.Count; i++) {
                newMenu.clouds[i].startingPos = currentMenu.clouds[i].pos;
                newMenu.clouds[i].pos = currentMenu.clouds[i].pos;
            }
        }
        
        // Hiding comes before showing, so passing the current type re-activates that same menu
        // instead of leaving it hidden.
        HideMenu(CurrentType);
        ShowMenu(type);
        this.CurrentType = type;
    }

	private void Awake() {
        Instance = this;

        HideMenu(UIType.MainMenu);
        HideMenu(UIType.OptionsMenu);
        HideMenu(UIType.StatsMenu);
        HideMenu(UIType.StoreMenu);
        HideMenu(UIType.BottlesMenu);
        HideMenu(UIType.LocationMenu);
    }

    private void Start() {
        ShowMenu(UIType.MainMenu);
    }
    
	private void Update() {
	
	}
}
