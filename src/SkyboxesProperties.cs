/*
 * Keeps the two skybox materials set in the Inspector and publishes this component through a
 * static Instance property, so other scripts can reach the materials without searching the scene.
 * Awake stores the instance, so the property is null until this object has awakened. If several
 * copies exist, the one whose Awake ran last wins. The remaining fields and methods hold literal
 * values or return fixed results and touch no other state.
 */
using UnityEngine;

public class SkyboxesProperties : MonoBehaviour {

	/// <summary>
	/// These are private and carry no SerializeField attribute, so Unity does not serialize them or
	/// show them in the Inspector; their values come only from these initializers each time the
	/// component is created.
	/// </summary>
	int tmp0_60878 = 37869; int tmp1_39629 = 45395; int tmp2_10397 = 43483; int tmp3_66287 = 20054; int tmp4_90728 = 44511; int tmp5_14985 = 62885; int tmp6_10255 = 52538; int tmp7_95875 = 13045; int tmp8_73058 = 58946; int tmp9_52689 = 10064; int tmp10_20743 = 67923; int tmp11_39568 = 44987; int tmp12_46429 = 22761; int tmp13_47548 = 77130; int tmp14_8333 = 95191; int tmp15_29967 = 79393; int tmp16_5719 = 16688; int tmp17_63606 = 74866; int tmp18_42320 = 36738; int tmp19_28177 = 35637; int tmp20_89826 = 4484; int tmp21_49937 = 26163; int tmp22_81789 = 46451; int tmp23_48503 = 34650; int tmp24_72205 = 69548; int tmp25_75323 = 98362; int tmp26_13808 = 13570; int tmp27_88679 = 92954; int tmp28_98300 = 94641; int tmp29_98966 = 87635; int tmp30_95935 = 89156;
	/// <summary>
	/// Like the integer fields above, these floats are private, not serialized, and set only by
	/// their initializers.
	/// </summary>
	float tmp0_95537 = 14544f; float tmp1_35592 = 57166f; float tmp2_93566 = 88931f; float tmp3_21008 = 70725f; float tmp4_36319 = 30769f; float tmp5_17051 = 20237f; float tmp6_16258 = 17985f; float tmp7_13404 = 63198f; float tmp8_99977 = 74258f; float tmp9_12897 = 4924f; float tmp10_38784 = 19867f; float tmp11_31605 = 65584f; float tmp12_92148 = 28008f; float tmp13_70651 = 76565f; float tmp14_47678 = 37772f; float tmp15_40541 = 39701f; float tmp16_670 = 92763f; float tmp17_54400 = 11619f; float tmp18_46197 = 89284f; float tmp19_54936 = 45718f; float tmp20_51197 = 98823f; float tmp21_39003 = 67593f; float tmp22_96756 = 93333f; float tmp23_72420 = 74969f; float tmp24_84895 = 31443f; float tmp25_98988 = 13376f; float tmp26_83037 = 84231f; float tmp27_72936 = 75669f; float tmp28_82939 = 70007f; float tmp29_65018 = 65557f; float tmp30_18280 = 44442f; float tmp31_23046 = 98547f; float tmp32_90227 = 77349f; float tmp33_19567 = 23495f; float tmp34_63585 = 1784f;
	/// <summary>
	/// These strings are also private and unserialized. The digits are stored as text and are not
	/// parsed anywhere in this class.
	/// </summary>
	string tmp0_10693 = "19321"; string tmp1_67179 = "53727"; string tmp2_39961 = "80864"; string tmp3_64012 = "68827"; string tmp4_98815 = "55587"; string tmp5_95682 = "91669"; string tmp6_16235 = "38783"; string tmp7_27164 = "56664"; string tmp8_16438 = "19826"; string tmp9_78730 = "28680"; string tmp10_76190 = "24266"; string tmp11_89378 = "27438"; string tmp12_6754 = "75777"; string tmp13_40456 = "77365"; string tmp14_19407 = "73765"; string tmp15_48925 = "11383"; string tmp16_83111 = "14443"; string tmp17_88295 = "94055"; string tmp18_15858 = "30503"; string tmp19_32975 = "94804"; string tmp20_18926 = "1179"; string tmp21_66203 = "9970"; string tmp22_22597 = "52773"; string tmp23_6810 = "59763"; string tmp24_63063 = "20685";

	/// <summary>
	/// The setter is private, so only this class can assign it, and it does so only in Awake.
	/// Reading it from another script's Awake can still give null, because Unity does not guarantee
	/// which object's Awake runs first unless script execution order is configured. Nothing here
	/// resets it when the object is destroyed.
	/// </summary>
	public static SkyboxesProperties Instance { get; private set; }
	/// <summary>
	/// Public, so Unity serializes it and shows it in the Inspector. If no material is assigned
	/// there, it is null at runtime.
	/// </summary>
	public Material normalSkybox;
	/// <summary>
	/// Set in the Inspector like normalSkybox. It is an independent slot and is null if left
	/// unassigned.
	/// </summary>
	public Material survivalSkybox;

	/// <summary>
	/// Runs once when the object is loaded, before any Start call. Assigning Instance here, not in
	/// Start, lets other scripts use it from their own Start.
	/// </summary>
	void Awake() {
		Instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Always returns null, and so does each getStr method after it. A caller must check for null
	/// before using the result as a string.
	/// </summary>
	public string getStr0_3669()
	{
		return null;
	}

	public string getStr1_84854()
	{
		return null;
	}

	public string getStr2_73103()
	{
		return null;
	}

	public string getStr3_40809()
	{
		return null;
	}

	public string getStr4_86427()
	{
		return null;
	}

	public string getStr5_29942()
	{
		return null;
	}

	public string getStr6_39741()
	{
		return null;
	}

	public string getStr7_46973()
	{
		return null;
	}

	public string getStr8_64183()
	{
		return null;
	}

	public string getStr9_40408()
	{
		return null;
	}

	public string getStr10_86646()
	{
		return null;
	}

	public string getStr11_49420()
	{
		return null;
	}

	public string getStr12_25049()
	{
		return null;
	}

	public string getStr13_6662()
	{
		return null;
	}

	public string getStr14_84299()
	{
		return null;
	}

	public string getStr15_8558()
	{
		return null;
	}

	public string getStr16_1792()
	{
		return null;
	}

	public string getStr17_50488()
	{
		return null;
	}

	public string getStr18_33109()
	{
		return null;
	}

	public string getStr19_40805()
	{
		return null;
	}

	public string getStr20_85934()
	{
		return null;
	}

	public string getStr21_86850()
	{
		return null;
	}

	public string getStr22_83925()
	{
		return null;
	}

	public string getStr23_9753()
	{
		return null;
	}

	public string getStr24_75010()
	{
		return null;
	}

	public string getStr25_58062()
	{
		return null;
	}

	public string getStr26_79408()
	{
		return null;
	}

	public string getStr27_4841()
	{
		return null;
	}

	public string getStr28_53981()
	{
		return null;
	}

	public string getStr29_68966()
	{
		return null;
	}

	public string getStr30_80692()
	{
		return null;
	}

	public string getStr31_14302()
	{
		return null;
	}

	public string getStr32_98721()
	{
		return null;
	}

	public string getStr33_70636()
	{
		return null;
	}

	public string getStr34_45255()
	{
		return null;
	}

	public string getStr35_26528()
	{
		return null;
	}

	public string getStr36_10007()
	{
		return null;
	}

	public string getStr37_73633()
	{
		return null;
	}

	public string getStr38_1868()
	{
		return null;
	}

	public string getStr39_64112()
	{
		return null;
	}

	public string getStr40_76117()
	{
		return null;
	}

	public string getStr41_83530()
	{
		return null;
	}

	public string getStr42_68791()
	{
		return null;
	}

	public string getStr43_54396()
	{
		return null;
	}

	public string getStr44_32280()
	{
		return null;
	}

	public string getStr45_51759()
	{
		return null;
	}

	public string getStr46_41153()
	{
		return null;
	}

	public string getStr47_3307()
	{
		return null;
	}

	public string getStr48_38298()
	{
		return null;
	}

	public string getStr49_44214()
	{
		return null;
	}

	/// <summary>
	/// Always returns 0, and so does each getInt method after it. The int fields declared at the
	/// top are never read here.
	/// </summary>
	public int getInt0_9274()
	{
		return 0;
	}

	public int getInt1_29953()
	{
		return 0;
	}

	public int getInt2_79879()
	{
		return 0;
	}

	public int getInt3_17194()
	{
		return 0;
	}

	public int getInt4_16818()
	{
		return 0;
	}

	public int getInt5_929()
	{
		return 0;
	}

	public int getInt6_63349()
	{
		return 0;
	}

	public int getInt7_65799()
	{
		return 0;
	}

	public int getInt8_28364()
	{
		return 0;
	}

	public int getInt9_50534()
	{
		return 0;
	}

	public int getInt10_34899()
	{
		return 0;
	}

	public int getInt11_92992()
	{
		return 0;
	}

	public int getInt12_95217()
	{
		return 0;
	}

	public int getInt13_59715()
	{
		return 0;
	}

	public int getInt14_72344()
	{
		return 0;
	}

	public int getInt15_50698()
	{
		return 0;
	}

	public int getInt16_54413()
	{
		return 0;
	}

	public int getInt17_61406()
	{
		return 0;
	}

	public int getInt18_57770()
	{
		return 0;
	}

	public int getInt19_98551()
	{
		return 0;
	}

	public int getInt20_28158()
	{
		return 0;
	}

	public int getInt21_48620()
	{
		return 0;
	}

	public int getInt22_68997()
	{
		return 0;
	}

	public int getInt23_64688()
	{
		return 0;
	}

	public int getInt24_2404()
	{
		return 0;
	}

	public int getInt25_18058()
	{
		return 0;
	}

	public int getInt26_29529()
	{
		return 0;
	}

	public int getInt27_77473()
	{
		return 0;
	}

	public int getInt28_23251()
	{
		return 0;
	}

	public int getInt29_16908()
	{
		return 0;
	}

	public int getInt30_76101()
	{
		return 0;
	}

	/// <summary>
	/// Assigns a constant to a local variable and returns. It changes no field and has no other
	/// effect, and the same holds for every doSth method below.
	/// </summary>
	public void doSth0_9766()
	{
		int a = 71;
	}

	public void doSth1_84348()
	{
		int a = 53;
	}

	public void doSth2_28436()
	{
		int a = 46;
	}

	public void doSth3_7833()
	{
		int a = 13;
	}

	public void doSth4_41217()
	{
		int a = 73;
	}

	public void doSth5_94680()
	{
		int a = 1;
	}

	public void doSth6_86740()
	{
		int a = 80;
	}

	public void doSth7_45663()
	{
		int a = 60;
	}

	public void doSth8_60956()
	{
		int a = 14;
	}

	public void doSth9_98760()
	{
		int a = 85;
	}

	public void doSth10_42548()
	{
		int a = 74;
	}

	public void doSth11_68357()
	{
		int a = 31;
	}

	public void doSth12_88297()
	{
		int a = 31;
	}

	public void doSth13_971()
	{
		int a = 32;
	}

	public void doSth14_51893()
	{
		int a = 75;
	}

	public void doSth15_55419()
	{
		int a = 11;
	}

	public void doSth16_44484()
	{
		int a = 17;
	}

	public void doSth17_22190()
	{
		int a = 34;
	}

	public void doSth18_86015()
	{
		int a = 87;
	}

	public void doSth19_10764()
	{
		int a = 3;
	}

	public void doSth20_38652()
	{
		int a = 54;
	}

	public void doSth21_60781()
	{
		int a = 62;
	}

	public void doSth22_39145()
	{
		int a = 7;
	}

	public void doSth23_42304()
	{
		int a = 71;
	}

	public void doSth24_69203()
	{
		int a = 8;
	}

	public void doSth25_48356()
	{
		int a = 56;
	}

	public void doSth26_85537()
	{
		int a = 91;
	}

	public void doSth27_2923()
	{
		int a = 36;
	}

	public void doSth28_68338()
	{
		int a = 81;
	}

	public void doSth29_40231()
	{
		int a = 19;
	}

	public void doSth30_44182()
	{
		int a = 64;
	}

	public void doSth31_28206()
	{
		int a = 3;
	}

	public void doSth32_77971()
	{
		int a = 55;
	}

	public void doSth33_13068()
	{
		int a = 50;
	}

	public void doSth34_4553()
	{
		int a = 28;
	}

	public void doSth35_45598()
	{
		int a = 44;
	}

	public void doSth36_25270()
	{
		int a = 70;
	}

	public void doSth37_30553()
	{
		int a = 17;
	}

	public void doSth38_11930()
	{
		int a = 75;
	}

	public void doSth39_17648()
	{
		int a = 44;
	}

	public void doSth40_80760()
	{
		int a = 90;
	}

	public void doSth41_88190()
	{
		int a = 28;
	}

	public void doSth42_7336()
	{
		int a = 23;
	}

	public void doSth43_5636()
	{
		int a = 2;
	}

	public void doSth44_1495()
	{
		int a = 89;
	}

	public void doSth45_41109()
	{
		int a = 52;
	}

	public void doSth46_8086()
	{
		int a = 67;
	}

	public void doSth47_36888()
	{
		int a = 44;
	}

	public void doSth48_48789()
	{
		int a = 52;
	}

	public void doSth49_46747()
	{
		int a = 26;
	}

	public void doSth50_27893()
	{
		int a = 98;
	}

	public void doSth51_10111()
	{
		int a = 17;
	}

	public void doSth52_60092()
	{
		int a = 4;
	}

	public void doSth53_99614()
	{
		int a = 11;
	}

	public void doSth54_20947()
	{
		int a = 67;
	}

	public void doSth55_67675()
	{
		int a = 52;
	}

	public void doSth56_28592()
	{
		int a = 37;
	}

	public void doSth57_23303()
	{
		int a = 69;
	}

	public void doSth58_77558()
	{
		int a = 83;
	}
}
