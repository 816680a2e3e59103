// The scenes the game loads, built as Unity would load them from its scene files: blank placeholder objects
// (no art), named and wired the way the scripts look them up, with the inspector values of a playable run.
using System;
using System.Collections.Generic;
using UnityEngine;
using EnvType = BuildingsController.Environment.EnvironmentType;

/// <summary>
/// Builds every scene by code: each builder creates plain GameObjects, adds the game's components
/// and assigns their fields directly, so references are wired here instead of being looked up.
/// Object names matter, because scripts and the host's tap command find objects by name.
/// </summary>
public static class Scenes
{
	/// <summary>The NGUI root's builder is registered under this name; the default start loads it.</summary>
	public const string NguiRoot = "NGUI";

	public static void Register()
	{
		// The index and name pairs let a scene be loaded by either. The null_scene builder is an
		// empty lambda, so loading it adds no objects at all.
		EngineHost.RegisterScene(0, "SelectModeScene", BuildSelectMode);
		EngineHost.RegisterScene(1, "MainScene", BuildMain);
		EngineHost.RegisterScene(2, "null_scene", () => { });
		// NguiRoot is registered last, but Host.Start loads it before any other scene.
		EngineHost.RegisterScene(3, NguiRoot, BuildNgui);
	}

	// ---- small builders ----

	static GameObject Make(string name, GameObject parent = null, Vector3? pos = null)
	{
		// A null pos gives the origin. Because the parent is assigned first, pos is read in the
		// parent's space. Make("item_pos_2", topRight, (0, -80, 0)) ends up 80 units below
		// top_right, wherever top_right is.
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = pos ?? Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	/// <summary>
	/// Returns its argument so it can wrap Make. Unity runs no Awake or Update on an inactive
	/// object until something activates it.
	/// </summary>
	static GameObject Inactive(GameObject go) { go.SetActive(false); return go; }

	/// <summary>
	/// These asset helpers only carry a name. Skin uses an "as" cast, so a missing asset, or one
	/// that is not a GUISkin, yields null.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static Texture2D Tex(string name, int w = 64, int h = 64) { return new Texture2D(w, h) { name = name }; }
	static Material Mat(string name) { return new Material { name = name }; }
	static GUISkin Skin(string name) { return Resources.Load(name) as GUISkin; }

	// a box-shaped mesh with a renderer, so a collider added to it fits and the renderer has bounds
	static GameObject Model(string name, GameObject parent, Vector3 pos, Vector3 size)
	{
		// Bit 0 of i picks the sign of x, bit 1 the sign of y and bit 2 the sign of z. For size
		// (2, 3, 2), i = 5 (binary 101) gives (1, -1.5, 1).
		var go = Make(name, parent, pos);
		var corners = new Vector3[8];
		for (int i = 0; i < 8; i++)
			corners[i] = Vector3.Scale(size / 2f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
		go.AddComponent<MeshFilter>().mesh.vertices = corners;
		// Each model gets a new material named after the object, so no two renderers share one.
		go.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
		return go;
	}

	/// <summary>
	/// The centre is in the object's local space. isTrigger makes the box report overlaps instead
	/// of blocking movement.
	/// </summary>
	static BoxCollider Trigger(GameObject go, Vector3 center, Vector3 size)
	{
		var box = go.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		box.isTrigger = true;
		return box;
	}

	static GUIText Text(string name, GameObject parent, Vector3 pos)
	{
		return Make(name, parent, pos).AddComponent<GUIText>();
	}

	/// <summary>
	/// The texture is optional. Like the GUIText helper, the position is treated as a viewport
	/// fraction, so (0.5, 0.5) is the screen centre.
	/// </summary>
	static GUITexture Image(string name, GameObject parent, Vector3 pos, Texture texture = null)
	{
		var image = Make(name, parent, pos).AddComponent<GUITexture>();
		image.texture = texture;
		return image;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		var label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Returns the GameObject rather than the UISprite, so callers can parent labels to it or add
	/// further components.
	/// </summary>
	static GameObject Sprite(string name, GameObject parent)
	{
		var go = Make(name, parent);
		go.AddComponent<UISprite>();
		return go;
	}

	/// <summary>
	/// Wires update_label_B to the label it sits on. use_type values such as 201, 21 or 101 to 111
	/// are passed through unchanged.
	/// </summary>
	static UILabel LabelB(string name, GameObject parent, int useType)
	{
		var label = Label(name, parent);
		var b = label.gameObject.AddComponent<update_label_B>();
		b.use_type = useType;
		b.UILabel_script = label;
		return label;
	}

	// ---- the NGUI root: kept across loads by total_all ----

	static void BuildNgui()
	{
		// The root holds total_material_Ctrl with its two scroll materials, and a camera that
		// parents every panel.
		var ngui = Make("NGUI");
		var scroll = ngui.AddComponent<total_material_Ctrl>();
		scroll.game_use_Mater = new[] { Mat("cloud_scroll"), Mat("sea_scroll") };
		var camera = Make("Camera", ngui);
		camera.AddComponent<Camera>();

		// Only the main screen starts active. The other panels are created inactive and wait for
		// the game's scripts to show them.
		var main = Make("Panel_mainScreen", camera);
		var loading = Inactive(Make("Panel_loading", camera));
		var gameBtn = Inactive(Make("Panel_gameBtn", camera));
		var pause = Inactive(Make("Panel_pause", camera));
		var result = Inactive(Make("Panel_result", camera));
		var setup = Inactive(Make("Panel_setup", camera));
		var shop = Inactive(Make("Panel_shop", camera));
		var buying = Inactive(Make("Panel_buying", camera));

		// main screen
		var mainScript = main.AddComponent<Panel_mainScreen>();
		// The start button gets auto_change_alph with use_type 1.
		var start = Sprite("btn_startGame", main);
		start.AddComponent<auto_change_alph>().use_type = 1;
		// Host.Tap first searches below the named panel for its object argument. Because of that,
		// names repeated across panels, such as btn_setup here and under Panel_pause, resolve to
		// the copy in the panel that was tapped.
		foreach (var b in new[] { "btn_shop", "btn_setup", "btn_moregame", "btn_quit" }) Sprite(b, main);
		LabelB("label_money", main, 201);
		// This Panel_loading script is the same instance that total_all receives below.
		mainScript.Panel_loading_script = loading.AddComponent<Panel_loading>();
		mainScript.Panel_shop_obj = shop;

		// in-run buttons and HUD labels
		var gameScript = gameBtn.AddComponent<Panel_gameBtn>();
		var topLeft = Make("top_left", gameBtn);
		var topRight = Make("top_right", gameBtn);
		gameScript.top_left = topLeft.transform;
		gameScript.top_right = topRight.transform;
		Sprite("btn_pause", topLeft);
		Label("label_score", topLeft).gameObject.AddComponent<update_label_tp_01>().use_type = 102;
		Label("label_bottles", topLeft).gameObject.AddComponent<update_label_tp_01>().use_type = 101;
		// The four item slots are spaced 40 units downward: y = 0, -40, -80 and -120.
		// item_show_position must already hold at least four entries, or this loop throws.
		for (int i = 0; i < 4; i++) gameScript.item_show_position[i] = Make("item_pos_" + i, topRight, new Vector3(0, -40 * i, 0)).transform;
		// The invincible and super wave labels are children of their button sprites.
		LabelB("label_invincible", Sprite("btn_invincible", gameBtn), 21);
		LabelB("label_superWave", Sprite("btn_superWave", gameBtn), 23);
		Sprite("btn_toggle_Camera", gameBtn);
		// the sky camera starts with the run, and its contrl_skybox then resets the skybox
		var sky = Make("Camera_skybox", gameBtn);
		// The Skybox is added before contrl_skybox, so that script finds it on the same object.
		sky.AddComponent<Skybox>();
		sky.AddComponent<contrl_skybox>();

		// pause
		var pauseScript = pause.AddComponent<Panel_pause>();
		foreach (var b in new[] { "btn_continue", "btn_restart", "btn_setup", "btn_mainMenu" }) Sprite(b, pause);
		// Pause and the in-run buttons reference each other. Both sides must be set, because
		// neither looks the other up.
		pauseScript.Panel_gameBtn_script = gameScript;
		gameScript.Panel_pause_script = pauseScript;

		// result
		var resultScript = result.AddComponent<Panel_result>();
		resultScript.Panel_gameBtn_script = gameScript;
		// The result panel's two score labels are given to its script directly.
		resultScript.ui_label_currentScore = Label("label_currentScore", result);
		resultScript.ui_label_bestScore = Label("label_bestScore", result);
		Sprite("btn_return", result);
		Sprite("btn_restart", result);

		// settings
		var setupScript = setup.AddComponent<Panel_setup>();
		setupScript.big_back_obj = Sprite("big_back", setup);
		var toggle = Sprite("btn_toggle_music", setup);
		// The ON and OFF signs are both children of the music toggle and are handed to Panel_setup
		// as objects it can switch.
		setupScript.open_sign_obj = Label("open_sign", toggle, "ON").gameObject;
		setupScript.close_sign_obj = Label("close_sign", toggle, "OFF").gameObject;
		Sprite("btn_return", setup);
		// The settings panel gets both the main screen and the pause panel, so it can return to
		// either. Both of them in turn hold this one Panel_setup script.
		setupScript.Panel_mainMenu_obj = main;
		setupScript.Panel_pause_obj = pause;
		mainScript.Panel_setup_script = setupScript;
		pauseScript.Panel_setup_script = setupScript;

		// shop: items for money, gold packs through the billing (money_N buys pack N)
		var shopScript = shop.AddComponent<Panel_shop>();
		LabelB("label_money", shop, 201);
		LabelB("label_invincible", Sprite("btn_buy_invincible", shop), 11);
		LabelB("label_fly_shoe", Sprite("btn_buy_fly_shoe", shop), 12);
		LabelB("label_superWave", Sprite("btn_buy_superWave", shop), 13);
		// i runs from 1 to 11, so the packs are money_1 to money_11 with label use_type 101 to
		// 111. Only the first pack is stored on the shop script.
		for (int i = 1; i <= 11; i++)
		{
			var pack = Sprite("money_" + i, shop);
			LabelB("label_gold", pack, 100 + i);
			if (i == 1) shopScript.btn_gold_01_obj = pack;
		}
		Sprite("btn_return", shop);
		shopScript.Panel_main_Menu_obj = main;

		// the billing answer's target
		var iap = Make("IAPObj");
		// The tag is set on this root object, which stays outside the NGUI hierarchy.
		iap.tag = "jifei";
		var tools = iap.AddComponent<IAPTools>();
		// Both code arrays have 11 entries, one for each money_ pack. The {0:00} format pads i + 1
		// to two digits, so index 0 ends in 01 and index 10 ends in 11, and pack N maps to index N
		// - 1.
		tools.MM_PayCode = new string[11];
		tools.HUAWEI_PayCode = new string[11];
		for (int i = 0; i < 11; i++)
		{
			tools.MM_PayCode[i] = string.Format("300000000{0:00}", i + 1);
			tools.HUAWEI_PayCode[i] = string.Format("400000000{0:00}", i + 1);
		}

		// total_all gets the root, its camera, the in-run, result and buying panels and the shared
		// loading script.
		var all = Make("total_all").AddComponent<total_all>();
		all.NGUI = ngui;
		all.Camera_NGUI = camera;
		all.Panel_gameBtn_obj = gameBtn;
		all.Panel_loading_script = mainScript.Panel_loading_script;
		all.Panel_gameBtn_script = gameScript;
		all.Panel_result_script = resultScript;
		all.Panel_buying_obj = buying;
		// The looping background music is an AudioSource on total_all's own object.
		all.back_music_01 = all.gameObject.AddComponent<AudioSource>();
		all.back_music_01.clip = Clip("back_music");
		all.back_music_01.loop = true;
		all.audio_gold_money___Trigger = Clip("gold_money");
		all.audio_die___Trigger = Clip("die");
		// The loop fills every slot the field already has, with names numbered from 1. The array's
		// length comes from total_all, not from here.
		for (int i = 0; i < all.skybox_Material.Length; i++) all.skybox_Material[i] = Mat("skybox_" + (i + 1));
	}

	// ---- 0: the select-mode menus (OnGUI) ----

	static MenuScreen Menu(string name, GameObject parent, string header)
	{
		// Shared setup for each OnGUI menu: skin, background, two clouds and scroll settings.
		// Callers add their controller to the same GameObject as the returned MenuScreen.
		var menu = Make(name, parent).AddComponent<MenuScreen>();
		menu.menuSkin = Skin("DM_GUI_Menu_Skin");
		menu.background = Tex("menu_background", 1024, 768);
		// Cloud start positions are screen fractions. The two speeds differ, so the clouds drift
		// apart.
		menu.clouds = new List<MenuScreen.MenuCloud>
		{
			new MenuScreen.MenuCloud { image = Tex("cloud", 128, 64), speed = 0.02f, startingPos = new Vector2(0.1f, 0.8f) },
			new MenuScreen.MenuCloud { image = Tex("cloud", 128, 64), speed = 0.035f, startingPos = new Vector2(0.6f, 0.7f) }
		};
		menu.cloudsSize = 0.001f;
		// The header is placed by fraction as well, centred horizontally near the top.
		menu.header = new MenuScreen.MenuText { position = new Vector2(0.5f, 0.92f), text = header };
		menu.scrollViewRect = new Rect(0, 150, 800, 560);
		menu.scrollHeight = 1500;
		menu.scrollSmoothness = 4;
		menu.storeArrow = Tex("menuStoreArrow");
		return menu;
	}

	// a store row of that height, centred on the screen (760 wide: 303 to 1063 in layout units)
	static StoreMenuController.StoreButtonInfo StoreRow(float height, float descriptionY, float buyY)
	{
		// Only the row height and the y of the description and buy button vary. The plain row uses
		// 110, 60 and 55, and the checked row 160, 105 and 105, so the checked row is taller and
		// its text and button sit lower.
		return new StoreMenuController.StoreButtonInfo
		{
			backgroundRect = new Rect(0, 0, 760, height), nameRect = new Rect(430, 10, 300, 40),
			iconRect = new Rect(320, 10, 90, 90), iconBackgroundRect = new Rect(320, 10, 90, 90),
			bottlesRect = new Rect(730, 10, 200, 40), bottleIconRect = new Rect(940, 10, 40, 40),
			descriptionRect = new Rect(430, descriptionY, 420, 40), levelIconRect = new Rect(430, 60, 30, 30), levelIconPaddingX = 35,
			buyButtonRect = new Rect(890, buyY, 150, 45)
		};
	}

	/// <summary>
	/// The audio, stats, input and fonts objects are built before the menus. The scene controller
	/// on the root gets a reference to each of the six menus.
	/// </summary>
	static void BuildSelectMode()
	{
		var menuSkin = Skin("DM_GUI_Menu_Skin");
		var inGameSkin = Skin("DM_GUI_In-Game_Menu_Skin");

		// The button sound is set only in this scene's AudioController. The run scene's one gets
		// none.
		Make("Audio").AddComponent<AudioController>().ButtonsSound = Clip("button");
		Make("Stats").AddComponent<StatsController>();
		Make("Input").AddComponent<InputController>();
		// the fonts go to the menus' headers before the first menu starts
		var fonts = Make("Fonts").AddComponent<FontsController>();
		fonts.menuSkin = menuSkin;
		fonts.inGameMenuSkin = inGameSkin;
		fonts.optionsMenuSkin = Skin("DM_GUI_In-Game_Menu_Skin");

		var root = Make("Menus");
		var scene = root.AddComponent<SelectModeSceneController>();

		scene.mainMenu = Menu("MainMenu", root, "Main Menu");
		var main = scene.mainMenu.gameObject.AddComponent<MainMenuController>();
		main.menuSkin = menuSkin;
		// Main menu buttons are 300 by 70 and placed 80 apart vertically, starting from
		// buttonsPos.
		main.buttonsSize = new Vector2(300, 70);
		main.buttonsPos = new Vector2(0, 450);
		main.buttonsPaddingY = 80;
		main.presentsTexture = Tex("presents");
		main.presentsTextureWidth = 300;

		scene.optionsMenu = Menu("OptionsMenu", root, "Options");
		var options = scene.optionsMenu.gameObject.AddComponent<OptionsController>();
		options.menuSkin = menuSkin;
		options.optionsMenuSkin = Skin("DM_GUI_In-Game_Menu_Skin");
		// The layout centre is x = 683. The back button starts at 583 and is 200 wide, so 583 +
		// 100 = 683, matching optionsPos.x.
		options.optionsPos = new Vector2(683, 250);
		options.optionsPadding = new Vector2(120, 90);
		options.sliderThumbSize = 30;
		options.backButtonRect = new Rect(583, 720, 200, 60);

		scene.statsMenu = Menu("StatsMenu", root, "Stats");
		var stats = scene.statsMenu.gameObject.AddComponent<StatsMenuController>();
		stats.menuSkin = menuSkin;
		stats.inGameSkin = inGameSkin;
		// The stats headers follow the same centre: 483 + 400 / 2 = 683.
		stats.singleHeaderRect = new Rect(483, 150, 400, 50);
		stats.singleTextRect = new Rect(0, 220, 600, 40);
		stats.singleTextPadding = new Vector2(340, 45); // the label ends left of the centre, the value starts right of it
		stats.totalHeaderRect = new Rect(483, 400, 400, 50);
		stats.totalTextRect = new Rect(0, 470, 600, 40);
		stats.totalTextPadding = new Vector2(340, 45);
		stats.buttonBackRect = new Rect(583, 750, 200, 60);

		// the scroll view's content is laid out in screen units, as the rest of the menu
		scene.storeMenu = Menu("StoreMenu", root, "Upgrades");
		var store = scene.storeMenu.gameObject.AddComponent<StoreMenuController>();
		store.menuSkin = menuSkin;
		store.inGameSkin = inGameSkin;
		store.optionsSkin = Skin("DM_GUI_In-Game_Menu_Skin");
		store.bottlesRect = new Rect(90, 40, 300, 60);
		store.bottlesIconRect = new Rect(30, 45, 50, 50);
		store.getBottlesButtonRect = new Rect(1000, 40, 300, 60);
		store.backButtonRect = new Rect(0, 790, 200, 60);
		store.bannerRect = new Rect(1000, 780, 300, 80);
		store.labelsRect = new Rect(0, 0, 760, 50);
		// Store rows are 120 apart, so an unchecked 110-high row leaves a gap of 10.
		store.buttonsInfo = StoreRow(110, 60, 55);
		store.buttonsCheckedInfo = StoreRow(160, 105, 105);
		store.labelsTopPadding = 150;
		store.labelsBottomPadding = 60;
		store.buttonsPadding = 120;
		store.buttonBackground = Tex("store_row");
		store.iconBackground = Tex("icon_background");
		store.bottleIcon = Tex("bottle_icon");
		store.levelIconOn = Tex("level_on");
		store.levelIconOff = Tex("level_off");
		store.bannerTexture = Tex("banner");
		store.customGUIStyle = new GUIStyle();
		// The custom style draws the same banner texture the store shows in bannerRect.
		store.customGUIStyle.normal.background = store.bannerTexture;

		scene.bottlesMenu = Menu("BottlesMenu", root, "Get Gems");
		var bottles = scene.bottlesMenu.gameObject.AddComponent<BottlesMenuController>();
		bottles.menuSkin = menuSkin;
		bottles.optionsSkin = Skin("DM_GUI_In-Game_Menu_Skin");
		bottles.inGameSkin = inGameSkin;
		bottles.buttonBackground = Tex("gems_row");
		// A single row layout is used for every gem pack. seriesInfo sets the spacing between and
		// around the labelled groups.
		bottles.buttonsInfo = new BottlesMenuController.BottlesButtonInfo
		{
			backgroundRect = new Rect(0, 0, 760, 100), nameRect = new Rect(420, 10, 300, 40),
			iconRect = new Rect(320, 10, 80, 80), iconPadding = new Rect(0, 0, 20, 0),
			bottlesRect = new Rect(700, 10, 200, 40), priceRect = new Rect(700, 55, 200, 40),
			buyButtonRect = new Rect(920, 30, 130, 45)
		};
		bottles.seriesInfo = new MenuScreen.ButtonsSeriesInfo
		{
			labelRect = new Rect(0, 0, 600, 50), labelBottomPadding = 60, labelTopPadding = 20, buttonsPadding = new Rect(0, 0, 0, 110)
		};
		bottles.backButtonRect = new Rect(0, 790, 200, 60);
		bottles.bannerRect = new Rect(1000, 780, 300, 80);
		bottles.customGUIStyle = new GUIStyle();
		bottles.customGUIStyle.normal.background = Tex("gems_banner");

		// the two locations side by side, the first centred; a swipe slides the strip
		scene.locationMenu = Menu("LocationMenu", root, "Location");
		var location = scene.locationMenu.gameObject.AddComponent<LocationMenuController>();
		// The two location textures are 300 by 300, matching locationsSize. The list order sets
		// which location is first.
		location.locationsTextures = new List<Texture2D> { Tex("location_normal", 300, 300), Tex("location_survival", 300, 300) };
		location.locationsSize = new Vector2(300, 300);
		location.locationsPadding = new Rect(20, 0, 20, 0);
		location.startPosition = new Vector2(512, 250);
		location.lockTexture = Tex("lock");
		location.lockedRect = new Rect(100, 100, 100, 100);
		location.menuSkin = menuSkin;
		location.buttonBackRect = new Rect(0, 750, 200, 60);
		location.noBordersSkin = Skin("DM_GUI_In-Game_Menu_Skin");
		location.buttonBackground = Tex("location_button");

	}

	// ---- 1: the run ----

	static readonly List<EnvType> AllEnvironments = new List<EnvType> { EnvType.Town, EnvType.Mountains, EnvType.Risefields };

	/// <summary>
	/// The object is named after its type. environmentTypes is a new copy of AllEnvironments, so
	/// editing one obstacle's list leaves the others and the shared list unchanged. The length
	/// parameter goes into the field lenght as spelled, defaulting to 8.
	/// </summary>
	static Obstacle Prefab(GameObject holder, Obstacle.ObstacleType type, Obstacle.ObstacleWidth width,
		Obstacle.ObstacleAvoidWay avoid, Obstacle.ObstaclePosition position, float frequency, float length = 8f)
	{
		var obstacle = Make(type.ToString(), holder).AddComponent<Obstacle>();
		obstacle.Type = type;
		obstacle.Width = width;
		obstacle.AvoidWay = avoid;
		obstacle.Position = position;
		obstacle.Frequency = frequency;
		obstacle.lenght = length;
		obstacle.environmentTypes = new List<EnvType>(AllEnvironments);
		return obstacle;
	}

	// something the runner picks up: the script checks the collider's parent for the Obstacle
	static Obstacle Pickup(GameObject holder, Obstacle.ObstacleType type, float frequency)
	{
		// Pickups take one stripe, need no avoiding and sit at character level.
		var pickup = Prefab(holder, type, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.None,
			Obstacle.ObstaclePosition.CharacterLevel, frequency);
		var model = Model("Model", pickup.gameObject, Vector3.zero, new Vector3(2, 3, 2));
		model.AddComponent<LookAtCamera>();
		// The trigger (3, 4, 3) is larger than the model (2, 3, 2), so a pickup registers slightly
		// before the runner reaches its visible box.
		Trigger(Make("Collider", pickup.gameObject), Vector3.zero, new Vector3(3, 4, 3));
		return pickup;
	}

	// the trigger of what blocks the road reaches from below the ducking runner (-4) to above the jumping one (+5)
	const float BlockingHeight = 16f;

	// something that blocks the road: its model, and a trigger as wide and deep as the model
	static Obstacle Blocking(GameObject holder, Obstacle.ObstacleType type, Obstacle.ObstacleWidth width,
		Obstacle.ObstacleAvoidWay avoid, float frequency, Vector3 size, float length = 8f)
	{
		var obstacle = Prefab(holder, type, width, avoid, Obstacle.ObstaclePosition.CharacterLevel, frequency, length);
		Model("Model", obstacle.gameObject, Vector3.zero, size);
		// Only the height is replaced. Width and depth copy the model's size.
		Trigger(obstacle.gameObject, Vector3.zero, new Vector3(size.x, BlockingHeight, size.z));
		return obstacle;
	}

	static Obstacle Dragon(GameObject holder, Obstacle.ObstacleType type, Obstacle.ObstacleWidth width,
		Obstacle.ObstacleAvoidWay avoid, float startX, float farness)
	{
		// Every dragon uses frequency 0.5 and length 16.
		var dragon = Prefab(holder, type, width, avoid, Obstacle.ObstaclePosition.CharacterLevel, 0.5f, 16f);
		var body = Make("Dragon", Make("ModelHolder", dragon.gameObject));
		// Bones sit at z = 0, -3, -6 and -9, each 3 deep, spanning -10.5 to 1.5. The trigger
		// centred at -4.5 with depth 12 covers exactly that range.
		for (int i = 1; i <= 4; i++) Model(string.Format("Bone{0:00}", i), body, new Vector3(0, 0, -3 * (i - 1)), new Vector3(3, 3, 3));
		Trigger(dragon.gameObject, new Vector3(0, 0, -4.5f), new Vector3(5, BlockingHeight, 12));
		var controller = dragon.gameObject.AddComponent<DragonController>();
		// bonesCount must stay equal to the number of Bone models made above.
		controller.bonesCount = 4;
		controller.amplitude = 1f;
		controller.frequency = 2f;
		controller.conciseness = 0.2f;
		controller.acrossStartX = startX;
		controller.acrossStartMovingFarness = farness;
		// The sideways motion starts disabled. Its local flag makes it move in the road part's
		// space.
		var across = dragon.gameObject.AddComponent<ConstantMotion>();
		across.local = true; // crosses the lanes of its road part
		across.enabled = false;
		return dragon;
	}

	/// <summary>
	/// The Character component sits on the root, while the Animation, rig and body sit two levels
	/// down under ModelHolder and Model.
	/// </summary>
	static GameObject MakeCharacter(GameObject holder, string name)
	{
		var root = Make(name, holder);
		root.AddComponent<Character>();
		var model = Make("Model", Make("ModelHolder", root));
		var animation = model.AddComponent<Animation>();
		foreach (var clip in new[] { "flying", "left", "right", "jump", "bend", "fall", "fallBoth" })
			animation.AddClip(new AnimationClip { name = clip, length = 1f }, clip);
		Make("Rig", model);
		Model("Body", model, Vector3.zero, new Vector3(2, 1.5f, 4));
		return root;
	}

	/// <summary>
	/// Both lists are always created. Exactly one of them gets an entry: a ParticleSystem when
	/// particles is true, otherwise the renderer of a 4 by 4 by 6 bubble model.
	/// </summary>
	static SpecialEffect Effect(string name, GameObject parent, SpecialEffect.EffectType type, bool particles)
	{
		var effect = Make(name, parent).AddComponent<SpecialEffect>();
		effect.type = type;
		effect.particles = new List<ParticleSystem>();
		effect.nonParticles = new List<Renderer>();
		if (particles) effect.particles.Add(effect.gameObject.AddComponent<ParticleSystem>());
		else effect.nonParticles.Add(Model("Bubble", effect.gameObject, Vector3.zero, new Vector3(4, 4, 6)).GetComponent<Renderer>());
		return effect;
	}

	static Building MakeBuilding(GameObject holder, string name, Building.BuildingType type, float distance, float length, Vector3 size)
	{
		// The Building script goes on the model object itself, so its renderer and the building
		// share one transform.
		var building = Model(name, holder, Vector3.zero, size).AddComponent<Building>();
		building.buildingType = type;
		building.distance = distance;
		building.length = length;
		return building;
	}

	/// <summary>
	/// Templates are built first, then the property holders, then the pool and the controllers.
	/// Later steps read values and objects made earlier, as the TerrainController note explains.
	/// </summary>
	static void BuildMain()
	{
		var menuSkin = Skin("DM_GUI_Menu_Skin");
		var inGameSkin = Skin("DM_GUI_In-Game_Menu_Skin");

		// prefabs: templates that never run themselves, copied by the pool and the scripts
		var prefabs = Inactive(Make("Prefabs"));

		// The list order is the order HidrancesProperties receives.
		var obstacles = new List<Obstacle>();
		obstacles.Add(Blocking(prefabs, Obstacle.ObstacleType.Obstacle, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.Aside, 2f, new Vector3(6, 6, 2)));

		var arc = Prefab(prefabs, Obstacle.ObstacleType.Arc, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.Aside, Obstacle.ObstaclePosition.CharacterLevel, 1f);
		var arcHolder = Make("ModelHolder", arc.gameObject);
		for (int i = 1; i <= 3; i++)
		{
			// (i - 2) * 9.5 puts the three boxes at x = -9.5, 0 and 9.5. That matches stripeWidth
			// 9.5 with stripes -1 to 1 on the PersonController. Each box gets the full blocking
			// height, while the planes at y = 4 are only visual.
			Trigger(Model("box" + i, arcHolder, new Vector3((i - 2) * 9.5f, 0, 0), new Vector3(6, 6, 2)), Vector3.zero, new Vector3(6, BlockingHeight, 2));
			Model("plane0" + i, arcHolder, new Vector3((i - 2) * 9.5f, 4, 0), new Vector3(9.5f, 0.5f, 2));
		}
		obstacles.Add(arc);

		obstacles.Add(Dragon(prefabs, Obstacle.ObstacleType.Dragon, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.Aside, 0f, 0f));
		obstacles.Add(Dragon(prefabs, Obstacle.ObstacleType.DragonRight, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.UpDown, 30f, 80f));
		obstacles.Add(Dragon(prefabs, Obstacle.ObstacleType.DragonLeft, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.UpDown, -30f, 80f));

		obstacles.Add(Pickup(prefabs, Obstacle.ObstacleType.Portal, 1f));

		// bottles: pulled in by the magnet, textured by the mode
		var bottle = Pickup(prefabs, Obstacle.ObstacleType.Alcohol, 1f);
		bottle.gameObject.AddComponent<WineController>();
		var survival = bottle.gameObject.AddComponent<SurvivalObject>();
		survival.normalTexture = Tex("bottle_normal");
		survival.survivalTexture = Tex("bottle_survival");
		// FindChild finds the "Model" child that Pickup created, so the mode texture lands on the
		// bottle's visible renderer.
		survival.renderers = new List<Renderer> { bottle.transform.FindChild("Model").GetComponent<Renderer>() };
		obstacles.Add(bottle);

		obstacles.Add(Pickup(prefabs, Obstacle.ObstacleType.Claw, 1f));

		var bonus = Prefab(prefabs, Obstacle.ObstacleType.Bonus, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.None, Obstacle.ObstaclePosition.CharacterLevel, 1f);
		// The bonus gets only a model.
		Model("Model", bonus.gameObject, Vector3.zero, new Vector3(2, 2, 2));
		obstacles.Add(bonus);

		// The bridge spans 30 across all stripes and is 16 long.
		obstacles.Add(Blocking(prefabs, Obstacle.ObstacleType.Bridge, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.Up, 1f, new Vector3(30, 6, 4), 16f));

		obstacles.Add(Pickup(prefabs, Obstacle.ObstacleType.WineBooster, 1f));
		obstacles.Add(Pickup(prefabs, Obstacle.ObstacleType.GoldenStaff, 1f));

		obstacles.Add(Blocking(prefabs, Obstacle.ObstacleType.ArcLanterns, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.Down, 1f, new Vector3(30, 4, 2)));

		// the fire stands on the road; its burnt plane is put at the environment's road height
		var fire = Prefab(prefabs, Obstacle.ObstacleType.DragonsFire, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.Aside, Obstacle.ObstaclePosition.OnGround, 1f);
		var fireHolder = Make("ModelHolder", fire.gameObject);
		// The flames run from y 0 to 16. The trigger is 24 high, centred at 8, so it spans -4 to
		// 20 and still reaches the ducking runner at -4.
		Model("Flames", fireHolder, new Vector3(0, 8, 0), new Vector3(5, 16, 4));
		Model("BurntPlane", fireHolder, new Vector3(0, 0.5f, 0), new Vector3(8, 0.1f, 8));
		Trigger(fire.gameObject, new Vector3(0, 8, 0), new Vector3(5, 24, 4));
		fire.gameObject.AddComponent<DragonsFireController>();
		obstacles.Add(fire);

		var portalEnd = Prefab(prefabs, Obstacle.ObstacleType.PortalEnd, Obstacle.ObstacleWidth.AllStripes, Obstacle.ObstacleAvoidWay.None, Obstacle.ObstaclePosition.CharacterLevel, 1f);
		// The portal end is a wide, thin model with no trigger.
		Model("Model", portalEnd.gameObject, Vector3.zero, new Vector3(30, 10, 1));
		obstacles.Add(portalEnd);

		foreach (var side in new[] { Obstacle.ObstacleType.ArcLeft, Obstacle.ObstacleType.ArcMiddle, Obstacle.ObstacleType.ArcRight })
			obstacles.Add(Blocking(prefabs, side, Obstacle.ObstacleWidth.OneStripe, Obstacle.ObstacleAvoidWay.Aside, 0.5f, new Vector3(6, 8, 2)));

		var dragonModel = MakeCharacter(prefabs, "TheFatDragonAnimation");
		var hoverBoard = MakeCharacter(prefabs, "HoverBoardAnimation");
		var cape = MakeCharacter(prefabs, "StolenCapeAnimation");
		var ufo = MakeCharacter(prefabs, "UFOFromPlutoAnimation");
		var rooster = MakeCharacter(prefabs, "RoosterAnimation");
		var rebirth = Effect("RebirthEffect", prefabs, SpecialEffect.EffectType.Once, true);

		// The arguments are distance, then length, then model size. House is reused in the
		// Risefields environment below.
		var house = MakeBuilding(prefabs, "House", Building.BuildingType.Roadside, 6f, 16f, new Vector3(10, 12, 14));
		var tower = MakeBuilding(prefabs, "Tower", Building.BuildingType.Other, 25f, 24f, new Vector3(12, 40, 12));
		var rock = MakeBuilding(prefabs, "Rock", Building.BuildingType.Mountain, 15f, 24f, new Vector3(20, 30, 22));
		var field = MakeBuilding(prefabs, "Field", Building.BuildingType.Risefield, 4f, 16f, new Vector3(20, 1, 16));

		// the inspector holders
		var props = Make("Properties");
		var speed = props.AddComponent<SpeedProperties>();
		speed.forwardMinMovingSpeed = 30f;
		speed.forwardMaxMovingSpeed = 60f;
		speed.speedIncreasingTime = 90f;
		speed.obstaclesFreqFrequence = 50f;
		speed.obstaclesFreqMin = 0.5f;
		speed.obstaclesFreqMax = 0.9f;
		speed.obstaclesFreqChangeCoefficient = 0.1f;
		speed.doubleStripeFreqFrequence = 50f;
		speed.doubleStripeFreqMin = 0.1f;
		speed.doubleStripeFreqMax = 0.4f;
		speed.doubleStripeFreqChangeCoefficient = 0.1f;
		speed.movingUpTime = 0.8f;
		speed.movingDownTime = 0.8f;
		speed.movingUpAltitude = 5f;
		speed.movingDownAltitude = -4f;
		speed.movingUpXRotation = -10f;
		speed.movingDownXRotation = 10f;
		speed.cameraDeltaY = -7f;
		// Properties sits at the origin, so these local points are also world points. CameraPoint
		// is at (0, 20, -22) tilted 15 degrees, and PersonPoint is at (0, 12, 0).
		var cameraPoint = Make("CameraPoint", props, new Vector3(0, 20, -22));
		cameraPoint.transform.localRotation = Quaternion.Euler(15, 0, 0);
		speed.CameraTransform = cameraPoint.transform;
		speed.PersonTransform = Make("PersonPoint", props, new Vector3(0, 12, 0)).transform;

		var terrain = props.AddComponent<TerrainProperties>();
		terrain.destroyingDistance = 30f;
		terrain.curveParts = 20;
		terrain.curve = true;
		terrain.straightParts = 30;
		terrain.straight = false;
		terrain.roadTexture = Tex("road");
		terrain.roadTextureScale = new Vector2(1f, 0.25f);
		terrain.roadMaterialColor = Color.white;
		terrain.roadWidth = 30f;
		terrain.roadAngle = 1.5f;

		// The whole obstacle list built above is handed over as one reference.
		props.AddComponent<HidrancesProperties>().obstacles = obstacles;

		var sounds = props.AddComponent<SoundsProperties>();
		sounds.magnetSound = Clip("magnet");
		sounds.tigerPowerSound = Clip("tiger_power");
		sounds.bottleHugeSound = Clip("bottle_huge");
		sounds.roosterSound = Clip("rooster");
		sounds.rebirthAudio = Clip("rebirth");
		sounds.bottlesSound = Clip("bottle");
		sounds.highscoreSound = Clip("highscore");
		sounds.sceneMusicNormal = Clip("music_normal");
		sounds.sceneMusicSurvival = Clip("music_survival");
		sounds.buttonsSound = Clip("button");

		var skies = props.AddComponent<SkyboxesProperties>();
		skies.normalSkybox = Mat("skybox_normal");
		skies.survivalSkybox = Mat("skybox_survival");

		var characters = props.AddComponent<CharactersProperties>();
		characters.TheFatDragonAnimation = dragonModel;
		characters.HoverBoardAnimation = hoverBoard;
		characters.StolenCapeAnimation = cape;
		characters.UFOFromPlutoAnimation = ufo;
		characters.RoosterAnimation = rooster;
		characters.MinFallShifted = 2f;
		characters.MaxFallShifted = 5f;

		// This AudioController gets no ButtonsSound. The buttons' sound is in SoundsProperties
		// instead.
		Make("Audio").AddComponent<AudioController>();

		var game = Make("GameController").AddComponent<GameController>();
		game.timeScale = 1f;

		// The pool starts with an empty element list.
		Make("ObjectsPool").AddComponent<ObjectsPool>().elements = new List<ObjectsPool.PoolElement>();
		var input = Make("Input").AddComponent<InputController>();

		// HUD texts, bars and menus of the old front end
		var ui = Make("UIController");
		var inGame = Make("InGame", ui);
		game.scoreText = Text("ScoreText", inGame, new Vector3(0.5f, 0.95f, 0));
		game.multiplierText = Text("MultiplierText", inGame, new Vector3(0.85f, 0.95f, 0));
		game.bottlesText = Text("BottlesText", inGame, new Vector3(0.15f, 0.95f, 0));
		var alcoholText = Text("AlcoholText", inGame, new Vector3(0.5f, 0.05f, 0));
		var uiScript = ui.AddComponent<UIController>();
		uiScript.inGameSkin = inGameSkin;
		uiScript.menuSkin = menuSkin;
		uiScript.cameraButton = Tex("camera_button");
		uiScript.cameraButtonRect = new Rect(20, 20, 80, 80);
		uiScript.pauseButton = Tex("pause_button");
		uiScript.pauseButtonRect = new Rect(1200, 20, 80, 80);
		uiScript.goldenStaffIcon = Tex("icon-golden-staff");
		uiScript.wormholeIcon = Tex("icon-wormhole");
		uiScript.wineBoosterIcon = Tex("icon-megabottle");
		uiScript.tigerClawIcon = Tex("icon-lion");
		uiScript.bottleIcon = Tex("bottle_icon");
		uiScript.powerUpIconRect = new Rect(20, 120, 80, 80);
		uiScript.bottleIconRect = new Rect(20, 120, 80, 80);
		// Both bar images share the bar's position. The front has z = 1, which puts it over the
		// back.
		uiScript.alcoholBar = new UIController.ProgressBar
		{
			position = new Vector3(0.5f, 0.1f, 0), width = 0.3f,
			background = Image("AlcoholBarBack", inGame, new Vector3(0.5f, 0.1f, 0)),
			foreground = Image("AlcoholBarFront", inGame, new Vector3(0.5f, 0.1f, 1))
		};
		uiScript.inGameMenu = inGame.transform;
		// The pause menu reuses the select-mode menu builder, with its skin, background and
		// clouds.
		var paused = Menu("Paused", ui, "Paused");
		uiScript.pausedMenu = paused.transform;
		uiScript.deathScreenMenu = Make("DeathScreen", ui).transform;
		uiScript.pauseMenuLeftTextRect = new Rect(300, 250, 250, 40);
		uiScript.pauseMenuRightTextRect = new Rect(580, 250, 250, 40);
		uiScript.pauseMenuTextPadding = 45f;
		uiScript.buttonsPaddingY = 80f;
		uiScript.buttonsSize = new Vector2(250, 60);
		uiScript.pauseButtonsPos = new Vector2(900, 250);

		// the runner: root moving along the road, the person in it, the model holder, cameras and effects
		var runner = Make("Runner");
		runner.AddComponent<ResettableObject>();
		// The runner is at the origin, so the person sits at PersonPoint's (0, 12, 0).
		var person = Make("Person", runner, speed.PersonTransform.position);
		person.AddComponent<ResettableObject>();
		var character = Make("Character", person);
		Make("Holder", character);
		var effects = Make("SpecialEffects", character, new Vector3(0, 0, 1));
		// The following camera copies CameraPoint's world position and rotation.
		var following = Make("FollowingCamera", runner, cameraPoint.transform.position);
		following.transform.localRotation = cameraPoint.transform.rotation;
		following.AddComponent<Camera>();
		following.AddComponent<ResettableObject>();
		following.AddComponent<CameraController>();
		// The person camera sits at (0, 10.5, -0.5), just below and behind the person.
		var personCamera = Make("PersonCamera", runner, speed.PersonTransform.position + new Vector3(0, -1.5f, -0.5f));
		personCamera.AddComponent<Camera>();
		personCamera.AddComponent<ResettableObject>();
		// The flash is an inactive root object at the viewport centre.
		var flash = Inactive(Make("Flash", null, new Vector3(0.5f, 0.5f, 0)));
		flash.AddComponent<GUITexture>().texture = Tex("flash");

		var pc = runner.AddComponent<PersonController>();
		pc.gameController = game;
		pc.person = person.transform;
		pc.followingCamera = following.GetComponent<Camera>();
		pc.personCamera = personCamera.GetComponent<Camera>();
		pc.inputController = input;
		// These floats are copied as values when the scene is built. Editing SpeedProperties later
		// does not reach the PersonController.
		pc.forwardMinMovingSpeed = speed.forwardMinMovingSpeed;
		pc.forwardMaxMovingSpeed = speed.forwardMaxMovingSpeed;
		pc.speedIncreasingTime = speed.speedIncreasingTime;
		pc.asideMovingSpeed = 4f;
		pc.stripeWidth = 9.5f;
		pc.minStripe = -1;
		pc.maxStripe = 1;
		pc.followingCameraCoeficient = 0.5f;
		pc.movingUpTime = speed.movingUpTime;
		pc.movingDownTime = speed.movingDownTime;
		pc.movingUpAltitude = speed.movingUpAltitude;
		pc.movingDownAltitude = speed.movingDownAltitude;
		pc.movingUpXRotation = speed.movingUpXRotation;
		pc.movingDownXRotation = speed.movingDownXRotation;
		pc.collideRadius = 3f;
		pc.flashTexture = flash.transform;
		// Magnet and wine booster are particle effects, while the shield is a bubble model.
		// RebirthEffect points at the inactive template under Prefabs, not at a child of the
		// runner.
		pc.specialEffects = new PersonController.SpecialEffectsInfo
		{
			MagnetEffect = Effect("MagnetEffect", effects, SpecialEffect.EffectType.Continuous, true),
			ShieldEffect = Effect("ShieldEffect", effects, SpecialEffect.EffectType.Continuous, false),
			WineBoosterEffect = Effect("WineBoosterEffect", effects, SpecialEffect.EffectType.Continuous, true),
			RebirthEffect = rebirth.transform
		};
		pc.alcoholDecSpeed = 4f;
		pc.alcoholText = alcoholText;
		pc.bridgeCameraAltitude = 2f;
		pc.bridgeCameraRotation = 5f;
		pc.followingCameraSmoothRate = 10;

		// after the holders and the pool: its Awake makes the road templates from them
		var road = Make("TerrainController").AddComponent<TerrainController>();
		// The road and the person controller reference each other. Both assignments are needed,
		// because neither side finds the other itself.
		road.personController = pc;
		pc.terrainController = road;

		var obstaclesController = Make("ObstaclesController").AddComponent<ObstaclesController>();
		// Obstacles get 30 copies and buildings 50.
		obstaclesController.copiesCount = 30;
		var buildings = Make("BuildingsController").AddComponent<BuildingsController>();
		buildings.copiesCount = 50;
		// Each environment lists its part count and its building templates.
		buildings.environments = new List<BuildingsController.Environment>
		{
			new BuildingsController.Environment { type = EnvType.Town, parts = 80, buildings = new List<Building> { house, tower } },
			new BuildingsController.Environment { type = EnvType.Mountains, parts = 40, buildings = new List<Building> { rock } },
			new BuildingsController.Environment { type = EnvType.Risefields, parts = 40, buildings = new List<Building> { field, house } }
		};

		Make("StatsController").AddComponent<StatsController>();

		// The banner starts at x = -1, off the left edge of the viewport, fully transparent.
		var banner = Make("NewHighscore", null, new Vector3(-1f, 0.7f, 0));
		var bannerImage = banner.AddComponent<GUITexture>();
		bannerImage.texture = Tex("new_highscore");
		bannerImage.color = new Color(0.5f, 0.5f, 0.5f, 0f);
		banner.AddComponent<NewHighscore>();

		var tutorial = Make("Tutorial").AddComponent<Tutorial>();
		// The tutorial text and arrow are GUITextures under the tutorial's own object, handed over
		// as transforms.
		tutorial.tutorialText = Image("TutorialText", tutorial.gameObject, new Vector3(0.5f, 0.75f, 0)).transform;
		tutorial.tutorialArrow = Image("TutorialArrow", tutorial.gameObject, new Vector3(0.5f, 0.5f, 0)).transform;

		var countdown = Image("Countdown", null, new Vector3(0.5f, 0.5f, 0));
		// The countdown image starts hidden. GameController holds it to show later.
		countdown.enabled = false;
		game.countdownTexture = countdown;

		// The fonts object comes last here, after all menus and HUD objects exist. Its options
		// skin is the same in-game skin loaded at the top.
		var fonts = Make("Fonts").AddComponent<FontsController>();
		fonts.menuSkin = menuSkin;
		fonts.inGameMenuSkin = inGameSkin;
		fonts.optionsMenuSkin = inGameSkin;
	}
}
