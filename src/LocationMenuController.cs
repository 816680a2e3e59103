/*
 * Shows a horizontal row of location buttons that the player swipes through, and starts the chosen
 * game mode. Start hooks DisplayLocations into the MenuScreen's non-scroll GUI pass. Update turns
 * swipes into Next or Previous, and those call Move to animate startPosition.x toward the slot of
 * the neighbouring index. While a move runs, Update copies the animated x into startPosition each
 * frame, so the row is redrawn shifted. When the motion ends, currentLocation and startPosition
 * settle on the new slot. Only the item at currentLocation answers a tap; if it is unlocked, the
 * mode is stored in PlayerPrefs and the game scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocationMenuController : MonoBehaviour {
	#region Constants
	/// <summary>
	/// Duration passed to the Motion that slides the row by one slot; swipes that arrive during
	/// this time are dropped by Move's moving check.
	/// </summary>
	private const float LocationsListMovingTime = 0.2f;
	#endregion

	#region Public members
	public List<Texture2D> locationsTextures;
	/// <summary>
	/// Unscaled width and height of each location button; the x part is also one term of the slot
	/// width used by both DisplayLocations and Move.
	/// </summary>
	public Vector2 locationsSize;
	/// <summary>
	/// Used as spacing, not as a rectangle: x is the gap before each item, width the gap after it,
	/// and y the vertical offset below startPosition.
	/// </summary>
	public Rect locationsPadding;
	/// <summary>
	/// Current left edge of the row, which Update and Move's end callback change as the row slides;
	/// stPos keeps the value it had in Start.
	/// </summary>
	public Vector2 startPosition;
	public Texture2D lockTexture;
	/// <summary>
	/// Lock overlay area, relative to the item's GUI group, so it is placed inside each locked
	/// button rather than on screen.
	/// </summary>
	public Rect lockedRect;
	
	public GUISkin menuSkin;
	public Rect buttonBackRect;
	
	public Font buttonNameFont;
	
	public GUISkin noBordersSkin;
	#endregion
	
	#region Constructors
	#endregion
	
	#region Private members
	/// <summary>
	/// Index of the selected item; it changes only when a slide motion ends, so during a slide it
	/// still holds the previous index.
	/// </summary>
	int currentLocation;
	/// <summary>
	/// True from Move until the motion's end callback, blocking new moves and making Update follow
	/// the animation.
	/// </summary>
	bool moving;
	/// <summary>
	/// The motion of the slide in progress; Update reads its first entry's AbstractVector.x while
	/// moving is true.
	/// </summary>
	MotionsCollection movingMotion;

	public Texture2D buttonBackground;
	#endregion
	
	#region Methods
	void Start() {
		currentLocation = 0;
		moving = false;
		// Kept as the row's origin for item 0, so Move can compute each target from the index
		// alone and not from the current, possibly mid-slide, position.
		stPos = startPosition;
		// Requires a MenuScreen on the same GameObject; the row is drawn only when that screen
		// raises the event, and the flag it passes decides whether taps count.
		GetComponent<MenuScreen>().OnNonScrollViewGUI += DisplayLocations;
	}
	Vector2 stPos;

	int tmp0_58170 = 98119;
	int tmp1_60688 = 6947;
	int tmp2_22624 = 31075;
	int tmp3_9617 = 20366;
	int tmp4_4571 = 78134;
	int tmp5_46236 = 41539;
	int tmp6_98309 = 61318;
	int tmp7_24228 = 39977;
	int tmp8_77655 = 74881;
	int tmp9_57564 = 42679;
	int tmp10_26599 = 16659;
	int tmp11_72235 = 58976;
	int tmp12_90985 = 92709;
	int tmp13_48642 = 51754;
	int tmp14_67675 = 53968;
	int tmp15_44663 = 30333;
	int tmp16_67197 = 23331;
	int tmp17_30048 = 19585;
	int tmp18_84395 = 64168;
	int tmp19_42801 = 5003;
	int tmp20_26974 = 59786;
	int tmp21_49551 = 75211;
	int tmp22_56755 = 82500;
	int tmp23_99176 = 18441;
	int tmp24_90549 = 69584;
	int tmp25_31151 = 92998;
	int tmp26_83816 = 73994;
	int tmp27_59359 = 41511;
	int tmp28_25883 = 1712;
	int tmp29_15962 = 29914;
	int tmp30_82432 = 57863;
	int tmp31_52690 = 50603;
	int tmp32_33471 = 15902;
	int tmp33_74342 = 74977;
	int tmp34_31270 = 4643;
	int tmp35_55582 = 13486;
	int tmp36_32079 = 52561;
	int tmp37_15705 = 66813;
	int tmp38_67108 = 97023;
	int tmp39_2220 = 8484;
	int tmp40_93532 = 30200;
	int tmp41_61204 = 98091;
	int tmp42_22817 = 51664;
	int tmp43_46516 = 93203;
	int tmp44_63971 = 88537;
	int tmp45_93701 = 82683;
	int tmp46_48205 = 12887;

	/// <summary>
	/// Both swipes are checked in one frame, but a second Move is ignored once the first has set
	/// moving.
	/// </summary>
	void Update() {
		if (InputController.Instance.IsInput(InputController.InputType.SwipeLeft)) {
			Next();
		}
		if (InputController.Instance.IsInput(InputController.InputType.SwipeRight)) {
			Previous();
		}
		// Overwrites only x, so the row follows the animated value while keeping its vertical
		// position.
		if (moving) {
			startPosition = new Vector2(movingMotion[0].AbstractVector.x, startPosition.y);
		}
	}

	float tmp0_69111 = 7095;
	float tmp1_98947 = 41740;
	float tmp2_40852 = 8158;
	float tmp3_24199 = 87171;
	float tmp4_85906 = 14002;
	float tmp5_17664 = 60918;
	float tmp6_31255 = 58288;
	float tmp7_92546 = 74402;
	float tmp8_28860 = 99491;
	float tmp9_7477 = 36381;
	float tmp10_52232 = 96658;
	float tmp11_54599 = 27785;
	float tmp12_81806 = 69386;
	float tmp13_81138 = 11005;
	float tmp14_42733 = 10941;
	float tmp15_72899 = 65280;
	float tmp16_19192 = 29990;
	float tmp17_46593 = 59717;
	float tmp18_68160 = 55282;
	float tmp19_61368 = 326;
	float tmp20_69333 = 43029;
	float tmp21_75297 = 84088;
	float tmp22_5152 = 90746;
	float tmp23_15260 = 34914;
	float tmp24_71425 = 14134;
	float tmp25_64841 = 83191;
	float tmp26_40727 = 76505;
	float tmp27_70338 = 72452;
	float tmp28_52496 = 71161;
	float tmp29_59934 = 71465;
	float tmp30_27019 = 13193;
	float tmp31_44438 = 74965;
	float tmp32_41103 = 52383;
	float tmp33_41726 = 1265;
	float tmp34_11695 = 32828;
	float tmp35_6242 = 73577;
	float tmp36_38122 = 7151;
	float tmp37_67047 = 9203;
	float tmp38_21360 = 70510;
	float tmp39_22632 = 91060;
	float tmp40_54125 = 46224;

	string tmp0_28598 = "46099";
	string tmp1_89707 = "24553";
	string tmp2_42687 = "59652";
	string tmp3_74140 = "7220";
	string tmp4_96998 = "95348";
	string tmp5_89902 = "73306";
	string tmp6_56140 = "98590";
	string tmp7_332 = "42985";
	string tmp8_52769 = "49019";
	string tmp9_13995 = "23219";
	string tmp10_38596 = "7891";
	string tmp11_91263 = "45069";
	string tmp12_33576 = "9457";
	string tmp13_61135 = "51092";
	string tmp14_81986 = "48528";
	string tmp15_68873 = "17340";
	string tmp16_80795 = "73613";
	string tmp17_15839 = "28865";
	string tmp18_51395 = "27830";
	string tmp19_99039 = "41613";
	string tmp20_37554 = "25608";
	string tmp21_9243 = "78229";
	string tmp22_48219 = "33844";
	string tmp23_10907 = "10612";
	string tmp24_21028 = "27524";
	string tmp25_69863 = "42040";
	string tmp26_40130 = "23005";
	string tmp27_983 = "20706";
	string tmp28_54835 = "44638";
	string tmp29_90976 = "33229";
	string tmp30_98516 = "23048";

	/// <summary>
	/// Draws every location each GUI pass at a position derived from startPosition, so sliding
	/// needs no per-item state.
	/// </summary>
	void DisplayLocations(bool handleTap) {
		GUI.skin = noBordersSkin;
		for (int i = 0; i != locationsTextures.Count; i++) {
			// Item i sits after i full slots plus one left pad, so items get the same spacing as
			// the slot used in Move; every item sits locationsPadding.y below startPosition.
			Rect rect = Tools.ScaledRect(startPosition.x + (i + 1) * locationsPadding.x + i * locationsPadding.width + i * locationsSize.x, startPosition.y + locationsPadding.y, locationsSize.x, locationsSize.y);
			GUI.BeginGroup(rect);
			// The button is still drawn for every item, but a click acts only on the selected
			// index, only when the event allows taps, and only if InputController has not already
			// consumed the touch.
			if (GUI.Button(new Rect(0, 0, rect.width, rect.height), locationsTextures[i]) && i == currentLocation && handleTap && !InputController.Instance.IsTouchHandled) {
				AudioController.PlayButtonSound();
				// The button sound plays even for a locked item; only the scene launch is skipped.
				if (!GetLocked(i))
					RunLocation(i);
			}
			// Drawn after the location button inside the same group, so the lock image sits on top
			// of it.
			if (GetLocked(i))
				GUI.Button(Tools.ScaleRect(lockedRect), lockTexture);
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Only index 1 can be locked; every other index is always open.
	/// </summary>
	static bool GetLocked(int index) {
		switch (index) {
		case 1:
			// A missing key reads as 0, so this item stays locked until something stores a
			// non-zero value under that key.
			return PlayerPrefs.GetInt("SurvivalModeIsBought", 0) == 0;
		default:
			return false;
		}
	}
	
	/// <summary>
	/// Maps index 0 or 1 to the GameMode preference; any other index returns before touching the UI
	/// or loading a scene.
	/// </summary>
	static void RunLocation(int index) {
		switch (index) {
		case 0:
			PlayerPrefs.SetInt("GameMode", 0);
			break;
		case 1:
			PlayerPrefs.SetInt("GameMode", 1);
			break;
		default:
			return;
		}
		// Switches the menu UI back to MainMenu before the asynchronous load begins, so the menu
		// is reset while the scene is still loading.
		SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.MainMenu);
		// Loads the scene at build index 1 asynchronously; the GameMode preference saved above is
		// already set when that scene starts.
		Application.LoadLevelAsync(1);
	}

	/// <summary>
	/// Same mode mapping as RunLocation, but public. It loads the scene by the name "MainScene" and
	/// does not change the menu UI type.
	/// </summary>
	public static void RunLocation_02(int index) {
		switch (index) {
		case 0:
			PlayerPrefs.SetInt("GameMode", 0);
			break;
		case 1:
			PlayerPrefs.SetInt("GameMode", 1);
			break;
		default:
			return;
		}
		Application.LoadLevelAsync("MainScene");
	}
	
	/// <summary>
	/// Draws the Back button in its own OnGUI pass, apart from the location row, and returns the UI
	/// to MainMenu when it is pressed.
	/// </summary>
	void OnGUI() {
		GUI.skin = menuSkin;
		// ScaleRect gets extra flags here that the lock rect call does not pass; the button counts
		// as pressed when ButtonSound returns true.
		if (AudioController.ButtonSound(Tools.ScaleRect(buttonBackRect, true, false), "Back")) {
			SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.MainMenu);
		}
	}
	
	/// <summary>
	/// next selects the direction: true moves to index currentLocation + 1 and false to
	/// currentLocation - 1. The index changes only after the motion finishes.
	/// </summary>
	void Move(bool next) {
		if (moving)
			return;
		// Target x is stPos.x minus the slot width times the target index, which places the target
		// item where item 0 started. Example: locationsSize.x 300 and padding x and width 20 each
		// give a 340 slot. Moving from 0 to 1 gives destX = stPos.x - 340, and item 1's left edge,
		// stPos.x - 340 + 2*20 + 20 + 300, then equals item 0's original stPos.x + 20.
		float destX = stPos.x + (locationsSize.x + locationsPadding.x + locationsPadding.width) * (currentLocation + (next ? 1 : -1)) * -1;
		movingMotion = new MotionsCollection();
		// Animates only the x component, from where the row is now (startPosition.x) to destX,
		// over LocationsListMovingTime, using the square-root function type.
		movingMotion.AddMotion(Motion.AddMotion(gameObject, Motion.MotionType.Abstract, Motion.BehaviourType.FromTo, Motion.FunctionType.SquareRoot, LocationsListMovingTime, 0, new Vector3(startPosition.x, 0, 0), new Vector3(destX, 0, 0)));
		moving = true;
		// The callback snaps startPosition to the exact destX and commits the index, so the final
		// position does not depend on the last value Update copied.
		movingMotion.OnMotionsEnd += () => { moving = false; currentLocation += (next ? 1 : -1); startPosition = new Vector2(destX, startPosition.y); };
	}
	
	/// <summary>
	/// Stops at the last index, so a left swipe at the end of the list starts no motion.
	/// </summary>
	void Next() {
		if (currentLocation == locationsTextures.Count - 1)
			return;
		Move(true);
	}

	/// <summary>
	/// Stops at index 0, so a right swipe at the start of the list starts no motion.
	/// </summary>
	void Previous() {
		if (currentLocation == 0)
			return;
		Move(false);
	}

	public string getStr0_48469() {
		return null;
	}
	public string getStr1_26474() {
		return null;
	}
	public string getStr2_72562() {
		return null;
	}
	public string getStr3_92511() {
		return null;
	}
	public string getStr4_82527() {
		return null;
	}
	public string getStr5_82751() {
		return null;
	}
	public string getStr6_71466() {
		return null;
	}
	public string getStr7_91590() {
		return null;
	}
	public string getStr8_24939() {
		return null;
	}
	public string getStr9_49980() {
		return null;
	}
	public string getStr10_72382() {
		return null;
	}
	public string getStr11_85664() {
		return null;
	}
	public string getStr12_12988() {
		return null;
	}
	public string getStr13_98648() {
		return null;
	}
	public string getStr14_13034() {
		return null;
	}
	public string getStr15_96849() {
		return null;
	}
	public string getStr16_99731() {
		return null;
	}
	public string getStr17_98549() {
		return null;
	}
	public string getStr18_50522() {
		return null;
	}
	public string getStr19_30063() {
		return null;
	}
	public string getStr20_54462() {
		return null;
	}
	public string getStr21_78665() {
		return null;
	}
	public string getStr22_26833() {
		return null;
	}
	public string getStr23_77210() {
		return null;
	}
	public string getStr24_57789() {
		return null;
	}
	public string getStr25_72629() {
		return null;
	}
	public string getStr26_95132() {
		return null;
	}
	public string getStr27_74030() {
		return null;
	}
	public string getStr28_6757() {
		return null;
	}
	public string getStr29_36853() {
		return null;
	}
	public string getStr30_65809() {
		return null;
	}
	public string getStr31_43096() {
		return null;
	}
	public string getStr32_14506() {
		return null;
	}
	public string getStr33_373() {
		return null;
	}
	public string getStr34_60774() {
		return null;
	}
	public string getStr35_51754() {
		return null;
	}
	public string getStr36_75657() {
		return null;
	}
	public string getStr37_41332() {
		return null;
	}
	public string getStr38_28380() {
		return null;
	}
	public string getStr39_27860() {
		return null;
	}
	public string getStr40_49562() {
		return null;
	}
	public string getStr41_35934() {
		return null;
	}
	public string getStr42_44924() {
		return null;
	}
	public string getStr43_92059() {
		return null;
	}
	public string getStr44_67747() {
		return null;
	}
	public string getStr45_37340() {
		return null;
	}
	public string getStr46_87995() {
		return null;
	}
	public string getStr47_22058() {
		return null;
	}
	public string getStr48_41800() {
		return null;
	}
	public string getStr49_47788() {
		return null;
	}
	public string getStr50_91244() {
		return null;
	}
	public string getStr51_34679() {
		return null;
	}
	public string getStr52_47994() {
		return null;
	}
	public string getStr53_92984() {
		return null;
	}
	public string getStr54_70772() {
		return null;
	}
	public string getStr55_69804() {
		return null;
	}
	public string getStr56_99641() {
		return null;
	}
	public int getInt0_34721() {
		return 0;
	}
	public int getInt1_9897() {
		return 0;
	}
	public int getInt2_87619() {
		return 0;
	}
	public int getInt3_97436() {
		return 0;
	}
	public int getInt4_84833() {
		return 0;
	}
	public int getInt5_88085() {
		return 0;
	}
	public int getInt6_84171() {
		return 0;
	}
	public int getInt7_29285() {
		return 0;
	}
	public int getInt8_71158() {
		return 0;
	}
	public int getInt9_12614() {
		return 0;
	}
	public int getInt10_37873() {
		return 0;
	}
	public int getInt11_61280() {
		return 0;
	}
	public int getInt12_21192() {
		return 0;
	}
	public int getInt13_58398() {
		return 0;
	}
	public int getInt14_70169() {
		return 0;
	}
	public int getInt15_22662() {
		return 0;
	}
	public int getInt16_80501() {
		return 0;
	}
	public int getInt17_18527() {
		return 0;
	}
	public int getInt18_33740() {
		return 0;
	}
	public int getInt19_34774() {
		return 0;
	}
	public int getInt20_9462() {
		return 0;
	}
	public int getInt21_20449() {
		return 0;
	}
	public int getInt22_84634() {
		return 0;
	}
	public int getInt23_73073() {
		return 0;
	}
	public int getInt24_32229() {
		return 0;
	}
	public int getInt25_58968() {
		return 0;
	}
	public int getInt26_45608() {
		return 0;
	}
	public int getInt27_31129() {
		return 0;
	}
	public int getInt28_95102() {
		return 0;
	}
	public int getInt29_21521() {
		return 0;
	}
	public int getInt30_29601() {
		return 0;
	}
	public int getInt31_90970() {
		return 0;
	}
	public int getInt32_52113() {
		return 0;
	}
	public int getInt33_80305() {
		return 0;
	}
	public int getInt34_6611() {
		return 0;
	}
	public int getInt35_18482() {
		return 0;
	}
	public int getInt36_40241() {
		return 0;
	}
	public int getInt37_52126() {
		return 0;
	}
	public int getInt38_51101() {
		return 0;
	}
	public int getInt39_56839() {
		return 0;
	}
	public int getInt40_7888() {
		return 0;
	}
	public int getInt41_38462() {
		return 0;
	}
	public int getInt42_66182() {
		return 0;
	}
	public int getInt43_75380() {
		return 0;
	}
	public int getInt44_84184() {
		return 0;
	}
	public int getInt45_80520() {
		return 0;
	}
	public int getInt46_26596() {
		return 0;
	}
	public int getInt47_32845() {
		return 0;
	}
	public int getInt48_64510() {
		return 0;
	}
	public void doSth0_12483() {
		int rnd = 36;
	}
	public void doSth1_64867() {
		int rnd = 14;
	}
	public void doSth2_25263() {
		int rnd = 65;
	}
	public void doSth3_25864() {
		int rnd = 53;
	}
	public void doSth4_34183() {
		int rnd = 83;
	}
	public void doSth5_46903() {
		int rnd = 40;
	}
	public void doSth6_51787() {
		int rnd = 82;
	}
	public void doSth7_28375() {
		int rnd = 76;
	}
	public void doSth8_26885() {
		int rnd = 54;
	}
	public void doSth9_9253() {
		int rnd = 51;
	}
	public void doSth10_32371() {
		int rnd = 66;
	}
	public void doSth11_69770() {
		int rnd = 77;
	}
	public void doSth12_54906() {
		int rnd = 94;
	}
	public void doSth13_92338() {
		int rnd = 25;
	}
	public void doSth14_86919() {
		int rnd = 14;
	}
	public void doSth15_54846() {
		int rnd = 16;
	}
	public void doSth16_92368() {
		int rnd = 71;
	}
	public void doSth17_85709() {
		int rnd = 12;
	}
	public void doSth18_42911() {
		int rnd = 84;
	}
	public void doSth19_59161() {
		int rnd = 14;
	}
	public void doSth20_60005() {
		int rnd = 25;
	}
	public void doSth21_13497() {
		int rnd = 29;
	}
	public void doSth22_86421() {
		int rnd = 40;
	}
	public void doSth23_5655() {
		int rnd = 21;
	}
	public void doSth24_46471() {
		int rnd = 58;
	}
	public void doSth25_56723() {
		int rnd = 42;
	}
	public void doSth26_62539() {
		int rnd = 66;
	}
	public void doSth27_37722() {
		int rnd = 51;
	}
	public void doSth28_80356() {
		int rnd = 31;
	}
	public void doSth29_53797() {
		int rnd = 24;
	}
	public void doSth30_92539() {
		int rnd = 49;
	}
	public void doSth31_79526() {
		int rnd = 77;
	}
	public void doSth32_40() {
		int rnd = 31;
	}
	public void doSth33_84649() {
		int rnd = 39;
	}
	public void doSth34_75945() {
		int rnd = 45;
	}
	public void doSth35_49431() {
		int rnd = 21;
	}
	public void doSth36_54354() {
		int rnd = 42;
	}
	public void doSth37_42627() {
		int rnd = 65;
	}
	public void doSth38_48167() {
		int rnd = 99;
	}
	public void doSth39_74047() {
		int rnd = 46;
	}
	public void doSth40_98009() {
		int rnd = 37;
	}
	public void doSth41_15668() {
		int rnd = 96;
	}
	public void doSth42_72656() {
		int rnd = 27;
	}
	public void doSth43_81259() {
		int rnd = 68;
	}
	public void doSth44_10447() {
		int rnd = 3;
	}
	public void doSth45_26857() {
		int rnd = 30;
	}
	public void doSth46_6324() {
		int rnd = 7;
	}
	#endregion
}
