/*
 * Drives the main menu. Each OnGUI pass draws a vertical column of five buttons using the
 * position, size and spacing set on the component. Four of those buttons switch the
 * SelectModeSceneController singleton to another menu, and while a level is loading the column is
 * replaced by a centered loading label. The static constructor fills the shared purchase ID list,
 * the leaderboard ID and the per-platform app ID table before any instance runs. Start makes sure
 * the removead preference exists and calls RevMob.Start for players without the pro upgrade. On
 * Android it then signs the user in to the Social API, and a successful sign-in leads on to a
 * score request for the leaderboard.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MainMenuController : MonoBehaviour
{
	private int tmp0_14175 = 71358;

	private int tmp1_7869 = 84693;

	private int tmp2_90047 = 72791;

	private int tmp3_45521 = 8087;

	private int tmp4_65479 = 7818;

	private int tmp5_21165 = 65050;

	private int tmp6_87494 = 75492;

	private int tmp7_7043 = 44007;

	private int tmp8_57535 = 89642;

	private int tmp9_79333 = 48561;

	private int tmp10_37091 = 45651;

	private int tmp11_74441 = 81498;

	private int tmp12_24261 = 89353;

	private int tmp13_62315 = 29342;

	private int tmp14_37432 = 57828;

	private int tmp15_32261 = 9934;

	private int tmp16_58746 = 55209;

	private int tmp17_48679 = 10707;

	private int tmp18_8853 = 84406;

	private int tmp19_85480 = 60870;

	private int tmp20_83974 = 47615;

	private int tmp21_28084 = 91010;

	private int tmp22_72154 = 78015;

	private int tmp23_14512 = 52561;

	private int tmp24_56172 = 86628;

	private int tmp25_63458 = 41490;

	private int tmp26_57581 = 17539;

	private int tmp27_72347 = 68523;

	private int tmp28_96916 = 26371;

	private int tmp29_60432 = 693;

	private int tmp30_10476 = 16179;

	private float tmp0_7651 = 75556f;

	private float tmp1_11230 = 6304f;

	private float tmp2_32284 = 26813f;

	private float tmp3_96335 = 35154f;

	private float tmp4_73128 = 4161f;

	private float tmp5_18463 = 64586f;

	private float tmp6_89475 = 17566f;

	private float tmp7_83431 = 9343f;

	private float tmp8_46245 = 74840f;

	private float tmp9_9753 = 73170f;

	private float tmp10_50803 = 94369f;

	private float tmp11_90771 = 52352f;

	private float tmp12_41206 = 82862f;

	private float tmp13_80156 = 13791f;

	private float tmp14_82482 = 23974f;

	private float tmp15_84786 = 50394f;

	private float tmp16_67795 = 76960f;

	private float tmp17_20433 = 15454f;

	private float tmp18_60923 = 71711f;

	private float tmp19_82227 = 25748f;

	private float tmp20_59836 = 51474f;

	private float tmp21_90330 = 37328f;

	private float tmp22_39118 = 52952f;

	private float tmp23_82871 = 50956f;

	private float tmp24_13485 = 17027f;

	private float tmp25_14187 = 25852f;

	private float tmp26_722 = 43009f;

	private float tmp27_19851 = 13282f;

	private float tmp28_84785 = 58877f;

	private float tmp29_65097 = 49422f;

	private float tmp30_46656 = 82544f;

	private float tmp31_52672 = 49154f;

	private float tmp32_19374 = 68069f;

	private float tmp33_96791 = 12515f;

	private float tmp34_97133 = 67976f;

	private float tmp35_48420 = 74533f;

	private float tmp36_92612 = 84005f;

	private float tmp37_13333 = 99329f;

	private float tmp38_4039 = 53442f;

	private float tmp39_13234 = 88254f;

	private float tmp40_99990 = 29200f;

	private float tmp41_306 = 65454f;

	private float tmp42_9786 = 58934f;

	private float tmp43_49671 = 24785f;

	private float tmp44_57108 = 7151f;

	private float tmp45_30669 = 2045f;

	private float tmp46_6614 = 32805f;

	private float tmp47_79091 = 77292f;

	private float tmp48_98802 = 41175f;

	private float tmp49_17954 = 71049f;

	private float tmp50_56161 = 70355f;

	private float tmp51_53822 = 45508f;

	private float tmp52_68606 = 39653f;

	private float tmp53_33239 = 16717f;

	private float tmp54_29676 = 20521f;

	private float tmp55_9243 = 31342f;

	private float tmp56_45643 = 76843f;

	private float tmp57_49431 = 17455f;

	private float tmp58_82237 = 87217f;

	private float tmp59_39367 = 60440f;

	private float tmp60_18397 = 72006f;

	private float tmp61_55407 = 89982f;

	private float tmp62_37307 = 46375f;

	private float tmp63_67919 = 59807f;

	private float tmp64_4913 = 36041f;

	private string tmp0_62863 = "35488";

	private string tmp1_42185 = "32092";

	private string tmp2_29635 = "75377";

	private string tmp3_54797 = "96847";

	private string tmp4_70133 = "25694";

	private string tmp5_32954 = "95109";

	private string tmp6_36587 = "97908";

	private string tmp7_99327 = "56402";

	private string tmp8_29771 = "83373";

	private string tmp9_61636 = "95054";

	private string tmp10_11584 = "1807";

	private string tmp11_57513 = "52651";

	private string tmp12_84155 = "14948";

	private string tmp13_63840 = "8200";

	private string tmp14_22231 = "71734";

	private string tmp15_73432 = "11803";

	private string tmp16_93634 = "19994";

	private string tmp17_46379 = "95853";

	private string tmp18_3457 = "44750";

	private string tmp19_19796 = "42077";

	/// <summary>
	/// Assigned to GUI.skin at the top of every OnGUI pass, so every button drawn below uses this
	/// skin.
	/// </summary>
	public GUISkin menuSkin;

	/// <summary>
	/// Width and height shared by every menu button, rounded to whole numbers before being passed
	/// to Tools.ScaledRect; for example 149.6 by 59.4 becomes 150 by 59.
	/// </summary>
	public Vector2 buttonsSize;

	/// <summary>
	/// Shared anchor of the button column: x is the same for every button, and y is shifted per
	/// button by the running offset in OnGUI.
	/// </summary>
	public Vector2 buttonsPos;

	/// <summary>
	/// Vertical step added between buttons; it is added four times across the five buttons, so the
	/// last button sits at buttonsPos.y + 4 × buttonsPaddingY − 70.
	/// </summary>
	public float buttonsPaddingY;

	private int removead;

	public Texture2D presentsTexture;

	public float presentsTextureWidth;

	/// <summary>
	/// Static, so it keeps its value across scene loads for as long as the app runs; Start sets it
	/// to true on the first instance that starts.
	/// </summary>
	private static bool isInitialized;

	private static string LeaderboardID;

	private static string UpgradeEverythingInAppPurchaseId;

	private static string UpgradeEverythingInAppPurchaseId1;

	private static string UpgradeEverythingInAppPurchaseId2;

	private static string UpgradeEverythingInAppPurchaseId3;

	private static string UpgradeEverythingInAppPurchaseId4;

	private static string UpgradeEverythingInAppPurchaseId5;

	/// <summary>
	/// Filled by the static constructor with the six purchase IDs in declaration order, index 0
	/// through 5.
	/// </summary>
	private static string[] InAppPurchaseIds;

	/// <summary>
	/// Maps a platform name to the app ID handed to RevMob.Start; readonly fixes the dictionary
	/// reference, not its entries.
	/// </summary>
	private static readonly Dictionary<string, string> revMobAppIds;

	/// <summary>
	/// Stays null when the player has the pro upgrade, because Start assigns it only for players
	/// without it.
	/// </summary>
	private RevMob revmob;

	public string getStr0_90369()
	{
		return null;
	}

	public string getStr1_69234()
	{
		return null;
	}

	public string getStr2_34746()
	{
		return null;
	}

	public string getStr3_85443()
	{
		return null;
	}

	public string getStr4_76896()
	{
		return null;
	}

	public string getStr5_18819()
	{
		return null;
	}

	public string getStr6_92074()
	{
		return null;
	}

	public string getStr7_37980()
	{
		return null;
	}

	public string getStr8_89973()
	{
		return null;
	}

	public string getStr9_38147()
	{
		return null;
	}

	public string getStr10_76433()
	{
		return null;
	}

	public string getStr11_43277()
	{
		return null;
	}

	public string getStr12_40987()
	{
		return null;
	}

	public string getStr13_88942()
	{
		return null;
	}

	public string getStr14_61056()
	{
		return null;
	}

	public string getStr15_77974()
	{
		return null;
	}

	public string getStr16_89533()
	{
		return null;
	}

	public string getStr17_47937()
	{
		return null;
	}

	public string getStr18_14686()
	{
		return null;
	}

	public string getStr19_11537()
	{
		return null;
	}

	public string getStr20_46597()
	{
		return null;
	}

	public string getStr21_74616()
	{
		return null;
	}

	public string getStr22_98398()
	{
		return null;
	}

	public string getStr23_52261()
	{
		return null;
	}

	public string getStr24_21150()
	{
		return null;
	}

	public string getStr25_1474()
	{
		return null;
	}

	public string getStr26_16593()
	{
		return null;
	}

	public string getStr27_51528()
	{
		return null;
	}

	public string getStr28_3473()
	{
		return null;
	}

	public string getStr29_52944()
	{
		return null;
	}

	public string getStr30_85021()
	{
		return null;
	}

	public string getStr31_63577()
	{
		return null;
	}

	public string getStr32_19558()
	{
		return null;
	}

	public string getStr33_67614()
	{
		return null;
	}

	public string getStr34_21214()
	{
		return null;
	}

	public string getStr35_32572()
	{
		return null;
	}

	public string getStr36_22767()
	{
		return null;
	}

	public string getStr37_67208()
	{
		return null;
	}

	public string getStr38_7258()
	{
		return null;
	}

	public string getStr39_96128()
	{
		return null;
	}

	public string getStr40_71766()
	{
		return null;
	}

	public string getStr41_70220()
	{
		return null;
	}

	public string getStr42_32258()
	{
		return null;
	}

	public string getStr43_33586()
	{
		return null;
	}

	public string getStr44_96998()
	{
		return null;
	}

	public string getStr45_68526()
	{
		return null;
	}

	public string getStr46_52647()
	{
		return null;
	}

	public string getStr47_31051()
	{
		return null;
	}

	public string getStr48_85323()
	{
		return null;
	}

	public string getStr49_17878()
	{
		return null;
	}

	public string getStr50_13924()
	{
		return null;
	}

	public string getStr51_96812()
	{
		return null;
	}

	public string getStr52_5110()
	{
		return null;
	}

	public string getStr53_30540()
	{
		return null;
	}

	public string getStr54_80843()
	{
		return null;
	}

	public string getStr55_15753()
	{
		return null;
	}

	public string getStr56_70835()
	{
		return null;
	}

	public string getStr57_82484()
	{
		return null;
	}

	public int getInt0_75422()
	{
		return 0;
	}

	public int getInt1_2226()
	{
		return 0;
	}

	public int getInt2_40545()
	{
		return 0;
	}

	public int getInt3_34506()
	{
		return 0;
	}

	public int getInt4_37029()
	{
		return 0;
	}

	public int getInt5_53126()
	{
		return 0;
	}

	public int getInt6_12856()
	{
		return 0;
	}

	public int getInt7_23718()
	{
		return 0;
	}

	public int getInt8_73372()
	{
		return 0;
	}

	public int getInt9_67728()
	{
		return 0;
	}

	public int getInt10_28483()
	{
		return 0;
	}

	public int getInt11_55207()
	{
		return 0;
	}

	public int getInt12_22325()
	{
		return 0;
	}

	public int getInt13_40679()
	{
		return 0;
	}

	public int getInt14_18557()
	{
		return 0;
	}

	public int getInt15_39771()
	{
		return 0;
	}

	public int getInt16_76376()
	{
		return 0;
	}

	public int getInt17_42358()
	{
		return 0;
	}

	public int getInt18_64812()
	{
		return 0;
	}

	public int getInt19_55263()
	{
		return 0;
	}

	public int getInt20_52623()
	{
		return 0;
	}

	public int getInt21_48827()
	{
		return 0;
	}

	public int getInt22_85541()
	{
		return 0;
	}

	public int getInt23_66205()
	{
		return 0;
	}

	public int getInt24_85595()
	{
		return 0;
	}

	public int getInt25_39019()
	{
		return 0;
	}

	public int getInt26_88208()
	{
		return 0;
	}

	public int getInt27_58466()
	{
		return 0;
	}

	public int getInt28_89017()
	{
		return 0;
	}

	public int getInt29_86771()
	{
		return 0;
	}

	public int getInt30_5461()
	{
		return 0;
	}

	public int getInt31_61736()
	{
		return 0;
	}

	public int getInt32_40282()
	{
		return 0;
	}

	public int getInt33_2915()
	{
		return 0;
	}

	public int getInt34_31836()
	{
		return 0;
	}

	public int getInt35_93902()
	{
		return 0;
	}

	public int getInt36_31220()
	{
		return 0;
	}

	public int getInt37_35713()
	{
		return 0;
	}

	public int getInt38_95228()
	{
		return 0;
	}

	public int getInt39_80459()
	{
		return 0;
	}

	public int getInt40_84141()
	{
		return 0;
	}

	public int getInt41_44807()
	{
		return 0;
	}

	public void doSth0_63323()
	{
		int num = 62;
	}

	public void doSth1_91598()
	{
		int num = 86;
	}

	public void doSth2_90768()
	{
		int num = 73;
	}

	public void doSth3_6023()
	{
		int num = 11;
	}

	public void doSth4_26595()
	{
		int num = 74;
	}

	public void doSth5_48911()
	{
		int num = 64;
	}

	public void doSth6_54390()
	{
		int num = 86;
	}

	public void doSth7_62266()
	{
		int num = 14;
	}

	public void doSth8_19410()
	{
		int num = 24;
	}

	public void doSth9_8550()
	{
		int num = 47;
	}

	public void doSth10_84352()
	{
		int num = 7;
	}

	public void doSth11_69552()
	{
		int num = 9;
	}

	public void doSth12_22924()
	{
		int num = 32;
	}

	public void doSth13_71914()
	{
		int num = 82;
	}

	public void doSth14_32066()
	{
		int num = 13;
	}

	public void doSth15_91246()
	{
		int num = 77;
	}

	public void doSth16_56880()
	{
		int num = 97;
	}

	public void doSth17_15541()
	{
		int num = 10;
	}

	public void doSth18_92672()
	{
		int num = 90;
	}

	public void doSth19_47746()
	{
		int num = 47;
	}

	public void doSth20_61897()
	{
		int num = 63;
	}

	public void doSth21_26265()
	{
		int num = 56;
	}

	public void doSth22_3853()
	{
		int num = 94;
	}

	public void doSth23_64973()
	{
		int num = 50;
	}

	public void doSth24_32843()
	{
		int num = 36;
	}

	public void doSth25_4296()
	{
		int num = 11;
	}

	public void doSth26_1862()
	{
		int num = 3;
	}

	public void doSth27_47437()
	{
		int num = 53;
	}

	public void doSth28_49910()
	{
		int num = 41;
	}

	public void doSth29_97709()
	{
		int num = 21;
	}

	public void doSth30_19272()
	{
		int num = 75;
	}

	public void doSth31_84783()
	{
		int num = 16;
	}

	public void doSth32_18502()
	{
		int num = 34;
	}

	public void doSth33_56962()
	{
		int num = 48;
	}

	public void doSth34_82752()
	{
		int num = 60;
	}

	public void doSth35_46631()
	{
		int num = 47;
	}

	public void doSth36_73654()
	{
		int num = 70;
	}

	public void doSth37_79060()
	{
		int num = 44;
	}

	public void doSth38_43689()
	{
		int num = 30;
	}

	public void doSth39_9940()
	{
		int num = 52;
	}

	public void doSth40_14729()
	{
		int num = 80;
	}

	public void doSth41_73303()
	{
		int num = 50;
	}

	public void doSth42_75354()
	{
		int num = 72;
	}

	public void doSth43_20421()
	{
		int num = 24;
	}

	public void doSth44_76990()
	{
		int num = 40;
	}

	public void doSth45_55402()
	{
		int num = 59;
	}

	public void doSth46_93047()
	{
		int num = 86;
	}

	public void doSth47_94095()
	{
		int num = 88;
	}

	public void doSth48_50307()
	{
		int num = 29;
	}

	public void doSth49_31209()
	{
		int num = 95;
	}

	public void doSth50_85482()
	{
		int num = 29;
	}

	public void doSth51_81182()
	{
		int num = 81;
	}

	public void doSth52_68035()
	{
		int num = 46;
	}

	public void doSth53_10004()
	{
		int num = 34;
	}

	public void doSth54_74815()
	{
		int num = 2;
	}

	public void doSth55_46456()
	{
		int num = 0;
	}

	public void doSth56_3252()
	{
		int num = 49;
	}

	public void doSth57_70785()
	{
		int num = 73;
	}

	public void doSth58_66746()
	{
		int num = 82;
	}

	public void doSth59_91659()
	{
		int num = 5;
	}

	public void doSth60_21515()
	{
		int num = 6;
	}

	public void doSth61_76904()
	{
		int num = 77;
	}

	public void doSth62_94953()
	{
		int num = 2;
	}

	/// <summary>
	/// Runs once, before the first access to any static member or the first instance, so every ID
	/// field is filled before Start or OnGUI reads it.
	/// </summary>
	static MainMenuController()
	{
		isInitialized = false;
		LeaderboardID = "com.solnetec.hs";
		UpgradeEverythingInAppPurchaseId = "com.ellavel.upgradeEverything1";
		UpgradeEverythingInAppPurchaseId1 = "com.ellavel.upgradeEverything2";
		UpgradeEverythingInAppPurchaseId2 = "com.ellavel.upgradeEverything3";
		UpgradeEverythingInAppPurchaseId3 = "com.ellavel.upgradeEverything4";
		UpgradeEverythingInAppPurchaseId4 = "com.ellavel.upgradeEverything5";
		UpgradeEverythingInAppPurchaseId5 = "com.ellavel.lives";
		// The array takes the six string references as they are at this point; reassigning one of
		// the single ID fields afterwards would not change the array.
		InAppPurchaseIds = new string[] { UpgradeEverythingInAppPurchaseId, UpgradeEverythingInAppPurchaseId1, UpgradeEverythingInAppPurchaseId2, UpgradeEverythingInAppPurchaseId3, UpgradeEverythingInAppPurchaseId4, UpgradeEverythingInAppPurchaseId5 };
		Dictionary<string, string> appIds = new Dictionary<string, string>();
		// Only an "Android" key is added, so a lookup for any other platform name finds no entry.
		appIds.Add("Android", "YOUR_REVMOB_APP_ID");
		revMobAppIds = appIds;
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so the whole column is
	/// rebuilt on each call and the offset restarts at −70 every time.
	/// </summary>
	private void OnGUI()
	{
		GUI.skin = menuSkin;
		// While a level is loading the buttons are not drawn, so no click can switch the menu
		// during the load.
		if (!Application.isLoadingLevel)
		{
			// Worked example: with buttonsPos.y = 200 and buttonsPaddingY = 60, the five buttons
			// land at y = 130, 190, 250, 310 and 370.
			float offsetY = -70f;
			// The SetUiType call runs only when ButtonSound returns true; the next three buttons
			// follow the same pattern, each at the next offset.
			if (AudioController.ButtonSound(Tools.ScaledRect(buttonsPos.x, buttonsPos.y + offsetY, Mathf.RoundToInt(buttonsSize.x), Mathf.RoundToInt(buttonsSize.y), true, false), "Play"))
			{
				SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.LocationMenu);
			}
			// The offset grows after each button is drawn, so the first button stays at −70 and
			// the gaps between buttons stay even.
			offsetY += buttonsPaddingY;
			if (AudioController.ButtonSound(Tools.ScaledRect(buttonsPos.x, buttonsPos.y + offsetY, Mathf.RoundToInt(buttonsSize.x), Mathf.RoundToInt(buttonsSize.y), true, false), "Options"))
			{
				SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.OptionsMenu);
			}
			offsetY += buttonsPaddingY;
			if (AudioController.ButtonSound(Tools.ScaledRect(buttonsPos.x, buttonsPos.y + offsetY, Mathf.RoundToInt(buttonsSize.x), Mathf.RoundToInt(buttonsSize.y), true, false), "Stats"))
			{
				SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.StatsMenu);
			}
			offsetY += buttonsPaddingY;
			if (AudioController.ButtonSound(Tools.ScaledRect(buttonsPos.x, buttonsPos.y + offsetY, Mathf.RoundToInt(buttonsSize.x), Mathf.RoundToInt(buttonsSize.y), true, false), "Upgrades"))
			{
				SelectModeSceneController.Instance.SetUiType(SelectModeSceneController.UIType.StoreMenu);
			}
			offsetY += buttonsPaddingY;
			// Drawn with plain GUI.Button rather than AudioController.ButtonSound; because of &&,
			// the platform test is evaluated only after the button reports a click.
			if (GUI.Button(Tools.ScaledRect(buttonsPos.x, buttonsPos.y + offsetY, Mathf.RoundToInt(buttonsSize.x), Mathf.RoundToInt(buttonsSize.y), true, false), "More Games") && Application.platform == RuntimePlatform.Android)
			{
			}
		}
		else
		{
			// A newly built style carries none of menuSkin's settings, so only the alignment and
			// text color set here apply to the label.
			GUIStyle loadingLabelStyle = new GUIStyle();
			loadingLabelStyle.alignment = TextAnchor.MiddleCenter;
			// GUI.color is a global tint applied to all later GUI drawing in this pass, so the
			// white text color set below shows green.
			GUI.color = Color.green;
			loadingLabelStyle.normal.textColor = new Color(1f, 1f, 1f);
			// Uses a fixed 200 by 50 rect at the origin; unlike the buttons, both trailing flags
			// passed to ScaledRect are true here.
			GUI.Label(Tools.ScaledRect(0, 0, 200, 50, true, true), "Loading...", loadingLabelStyle);
		}
	}

	private void Start()
	{
		// The default of 0 is written only when the key is absent, so a value stored on an earlier
		// run is kept.
		if (!PlayerPrefs.HasKey("removead"))
		{
			PlayerPrefs.SetInt("removead", 0);
		}
		// Players with the pro upgrade skip this start-up call entirely, which leaves revmob null.
		if (!StatsController.Instance.IsGameUpgradedToProVersion)
		{
			revmob = RevMob.Start(revMobAppIds);
		}
		// Because isInitialized is static, this branch is entered once per app run even if the
		// menu scene is loaded again.
		if (!isInitialized)
		{
			isInitialized = true;
		}
		// Sign-in is attempted on every Start on Android; the outcome is reported through the log,
		// and only a success leads on to the score request.
		if (Application.platform == RuntimePlatform.Android)
		{
			authenticationUser();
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
	/// Authenticate returns at once and runs the delegate later with the result, so Loadleaderboard
	/// is reached only after a successful sign-in, on the callback rather than inside Start.
	/// </summary>
	private void authenticationUser()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Social.localUser.Authenticate(delegate(bool success)
			{
				if (success)
				{
					UnityEngine.Debug.Log("Authentication successful");
					// Joins the user name, ID and underage flag into one log message, separated by
					// newlines.
					string userInfo = "Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id + "\nIsUnderage: " + Social.localUser.underage;
					UnityEngine.Debug.Log(userInfo);
					Loadleaderboard();
				}
				else
				{
					UnityEngine.Debug.Log("Authentication failed");
				}
			});
		}
	}

	/// <summary>
	/// Static because it reads only the static LeaderboardID. The score request is also
	/// asynchronous and hands the resulting array to ProcessLoadedScores when it completes.
	/// </summary>
	private static void Loadleaderboard()
	{
		Social.LoadScores(LeaderboardID, delegate(IScore[] scores)
		{
			ProcessLoadedScores(scores);
		});
	}

	/// <summary>
	/// Logs a fixed message without reading the array, so an empty or null result is never
	/// inspected here.
	/// </summary>
	private static void ProcessLoadedScores(IScore[] scores)
	{
		UnityEngine.Debug.Log("load scores");
	}

	private void ShowLeaderboard()
	{
		// The created leaderboard object gets the same ID string as LeaderboardID before the
		// platform's leaderboard view is opened.
		Social.CreateLeaderboard().id = "com.solnetec.hs";
		Social.ShowLeaderboardUI();
	}

	/// <summary>
	/// Opens the platform's achievements view through the Social API; this method makes no sign-in
	/// check first.
	/// </summary>
	private void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}
}
