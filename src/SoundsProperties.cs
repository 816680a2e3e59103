/*
 * Holds the game's sound effects and two music clips as Inspector-assigned AudioClip references.
 * It publishes this component through a static Instance property so other scripts can get the
 * clips without a scene search. Instance is set in Awake, so it is null until this object has
 * awakened, and the last copy to awaken replaces any earlier one. This component does not play
 * audio itself; it only hands out clip references. The other fields and methods hold literals or
 * return fixed values.
 */
using UnityEngine;

public class SoundsProperties : MonoBehaviour {

	/// <summary>
	/// Private and without SerializeField, so Unity neither saves these nor lists them in the
	/// Inspector. Each new component gets exactly these initializer values.
	/// </summary>
	int tmp0_45155 = 82696; int tmp1_26314 = 28232; int tmp2_89128 = 23966; int tmp3_53979 = 83668; int tmp4_84777 = 43214; int tmp5_43707 = 120; int tmp6_84292 = 97616; int tmp7_23380 = 19529; int tmp8_38348 = 9557; int tmp9_50997 = 60185; int tmp10_81198 = 91047; int tmp11_86946 = 50209; int tmp12_82314 = 41468; int tmp13_51337 = 1765; int tmp14_64107 = 37495; int tmp15_637 = 12714; int tmp16_36381 = 7969; int tmp17_47518 = 72342; int tmp18_69365 = 47212; int tmp19_47703 = 84633; int tmp20_985 = 44395; int tmp21_55169 = 26788; int tmp22_42871 = 75207; int tmp23_26771 = 88526; int tmp24_73751 = 45680; int tmp25_33535 = 31162; int tmp26_13252 = 8976; int tmp27_44589 = 54108; int tmp28_95749 = 76104; int tmp29_45918 = 47659; int tmp30_72628 = 52213; int tmp31_19561 = 47281; int tmp32_42576 = 30992; int tmp33_63738 = 76322; int tmp34_50097 = 51038;
	/// <summary>
	/// These floats are likewise private and unserialized, set only by their initializers.
	/// </summary>
	float tmp0_91136 = 61854f; float tmp1_66364 = 59200f; float tmp2_36803 = 35877f; float tmp3_60158 = 7337f; float tmp4_7106 = 14696f; float tmp5_62811 = 28013f; float tmp6_18427 = 3960f; float tmp7_69475 = 99462f; float tmp8_27405 = 63380f; float tmp9_93409 = 76592f; float tmp10_93260 = 1293f; float tmp11_43 = 12004f; float tmp12_48772 = 24834f; float tmp13_7887 = 84211f; float tmp14_11879 = 11468f; float tmp15_50448 = 38428f; float tmp16_22713 = 95516f; float tmp17_42399 = 69307f; float tmp18_46888 = 49776f; float tmp19_7786 = 18231f; float tmp20_35591 = 68766f; float tmp21_38811 = 32963f; float tmp22_9816 = 24199f; float tmp23_1134 = 43321f; float tmp24_73101 = 31530f; float tmp25_36333 = 12942f; float tmp26_56688 = 74446f; float tmp27_56903 = 89842f; float tmp28_61811 = 54359f; float tmp29_10427 = 11968f; float tmp30_27989 = 75947f; float tmp31_95458 = 95638f; float tmp32_64247 = 24382f; float tmp33_5300 = 22910f; float tmp34_61560 = 167f; float tmp35_52574 = 77629f; float tmp36_55593 = 75178f; float tmp37_41001 = 24494f; float tmp38_62482 = 67080f; float tmp39_2187 = 24572f; float tmp40_23700 = 64566f; float tmp41_11109 = 80349f; float tmp42_75135 = 37506f; float tmp43_81740 = 48266f; float tmp44_38612 = 52556f; float tmp45_7495 = 92528f; float tmp46_39348 = 95818f; float tmp47_90241 = 59643f; float tmp48_73308 = 43173f; float tmp49_68715 = 85434f; float tmp50_18898 = 78223f; float tmp51_81760 = 72933f; float tmp52_78956 = 58704f; float tmp53_57349 = 81509f; float tmp54_33445 = 32409f;
	/// <summary>
	/// These private strings hold digit text that this class never converts or reads.
	/// </summary>
	string tmp0_94731 = "52171"; string tmp1_85855 = "88267"; string tmp2_63422 = "64838"; string tmp3_15109 = "20502"; string tmp4_26741 = "42641"; string tmp5_57034 = "84298"; string tmp6_9004 = "92671"; string tmp7_60045 = "38280"; string tmp8_59775 = "84937"; string tmp9_81357 = "51185"; string tmp10_19309 = "98365"; string tmp11_16753 = "5674"; string tmp12_45477 = "82806"; string tmp13_38175 = "1392"; string tmp14_16431 = "80157"; string tmp15_230 = "14821"; string tmp16_6202 = "25196"; string tmp17_12764 = "40356"; string tmp18_53493 = "7550"; string tmp19_26818 = "94805"; string tmp20_58198 = "22670"; string tmp21_41973 = "42792"; string tmp22_61864 = "93924"; string tmp23_72756 = "80261"; string tmp24_18910 = "20423"; string tmp25_97573 = "96572"; string tmp26_52087 = "81224"; string tmp27_8051 = "96366";

	/// <summary>
	/// Only Awake in this class assigns it, through the private setter. A script that reads it in
	/// its own Awake may see null unless script execution order makes this component awaken first.
	/// Destroying the object does not clear it here.
	/// </summary>
	public static SoundsProperties Instance { get; private set; }
	/// <summary>
	/// Each public AudioClip field from here down is serialized and set in the Inspector. A slot
	/// left empty is null at runtime, and it is not checked here.
	/// </summary>
	public AudioClip magnetSound;
	public AudioClip tigerPowerSound;
	public AudioClip bottleHugeSound;
	public AudioClip roosterSound;
	/// <summary>
	/// Set in the Inspector like the other clips. Its name does not follow the Sound suffix used by
	/// its neighbours, so search for this exact name when tracking where it is used.
	/// </summary>
	public AudioClip rebirthAudio;
	public AudioClip bottlesSound;
	public AudioClip highscoreSound;
	/// <summary>
	/// This clip and sceneMusicSurvival below are separate Inspector slots. The shown code does not
	/// tie them to each other or to any other component's fields.
	/// </summary>
	public AudioClip sceneMusicNormal;
	public AudioClip sceneMusicSurvival;
	/// <summary>
	/// Assigned in the Inspector like the rest. It is null if left empty.
	/// </summary>
	public AudioClip buttonsSound;

	/// <summary>
	/// Runs once before any Start call. Setting Instance here means other components can rely on it
	/// from their Start methods.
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
	/// Always returns null, as every getStr method in this class does, so the result must be
	/// checked for null before any string operation.
	/// </summary>
	public string getStr0_80181()
	{
		return null;
	}

	public string getStr1_42790()
	{
		return null;
	}

	public string getStr2_80616()
	{
		return null;
	}

	public string getStr3_26662()
	{
		return null;
	}

	public string getStr4_13716()
	{
		return null;
	}

	public string getStr5_4071()
	{
		return null;
	}

	public string getStr6_46584()
	{
		return null;
	}

	public string getStr7_42411()
	{
		return null;
	}

	public string getStr8_42212()
	{
		return null;
	}

	public string getStr9_78096()
	{
		return null;
	}

	public string getStr10_83807()
	{
		return null;
	}

	public string getStr11_79907()
	{
		return null;
	}

	public string getStr12_19688()
	{
		return null;
	}

	public string getStr13_84787()
	{
		return null;
	}

	public string getStr14_52225()
	{
		return null;
	}

	public string getStr15_58118()
	{
		return null;
	}

	public string getStr16_86552()
	{
		return null;
	}

	public string getStr17_92986()
	{
		return null;
	}

	public string getStr18_96638()
	{
		return null;
	}

	public string getStr19_56391()
	{
		return null;
	}

	public string getStr20_73960()
	{
		return null;
	}

	public string getStr21_43809()
	{
		return null;
	}

	public string getStr22_51552()
	{
		return null;
	}

	public string getStr23_10050()
	{
		return null;
	}

	public string getStr24_57913()
	{
		return null;
	}

	public string getStr25_82482()
	{
		return null;
	}

	public string getStr26_96008()
	{
		return null;
	}

	public string getStr27_82583()
	{
		return null;
	}

	public string getStr28_3658()
	{
		return null;
	}

	public string getStr29_62734()
	{
		return null;
	}

	public string getStr30_24978()
	{
		return null;
	}

	public string getStr31_17145()
	{
		return null;
	}

	public string getStr32_16398()
	{
		return null;
	}

	public string getStr33_4938()
	{
		return null;
	}

	public string getStr34_73311()
	{
		return null;
	}

	public string getStr35_64759()
	{
		return null;
	}

	public string getStr36_46201()
	{
		return null;
	}

	public string getStr37_68142()
	{
		return null;
	}

	public string getStr38_44482()
	{
		return null;
	}

	public string getStr39_18599()
	{
		return null;
	}

	public string getStr40_95388()
	{
		return null;
	}

	public string getStr41_381()
	{
		return null;
	}

	public string getStr42_19651()
	{
		return null;
	}

	public string getStr43_15828()
	{
		return null;
	}

	public string getStr44_88948()
	{
		return null;
	}

	public string getStr45_354()
	{
		return null;
	}

	public string getStr46_99221()
	{
		return null;
	}

	public string getStr47_35635()
	{
		return null;
	}

	public string getStr48_45348()
	{
		return null;
	}

	public string getStr49_38454()
	{
		return null;
	}

	public string getStr50_65535()
	{
		return null;
	}

	public string getStr51_88237()
	{
		return null;
	}

	public string getStr52_11412()
	{
		return null;
	}

	public string getStr53_39974()
	{
		return null;
	}

	public string getStr54_61457()
	{
		return null;
	}

	public string getStr55_36371()
	{
		return null;
	}

	public string getStr56_91237()
	{
		return null;
	}

	public string getStr57_70566()
	{
		return null;
	}

	public string getStr58_68748()
	{
		return null;
	}

	public string getStr59_31234()
	{
		return null;
	}

	/// <summary>
	/// Always returns 0, as every getInt method in this class does. The int fields at the top of
	/// the class are never read here.
	/// </summary>
	public int getInt0_64001()
	{
		return 0;
	}

	public int getInt1_38752()
	{
		return 0;
	}

	public int getInt2_79478()
	{
		return 0;
	}

	public int getInt3_53118()
	{
		return 0;
	}

	public int getInt4_66662()
	{
		return 0;
	}

	public int getInt5_63508()
	{
		return 0;
	}

	public int getInt6_14750()
	{
		return 0;
	}

	public int getInt7_11476()
	{
		return 0;
	}

	public int getInt8_87465()
	{
		return 0;
	}

	public int getInt9_11916()
	{
		return 0;
	}

	public int getInt10_18409()
	{
		return 0;
	}

	public int getInt11_48504()
	{
		return 0;
	}

	public int getInt12_78039()
	{
		return 0;
	}

	public int getInt13_61002()
	{
		return 0;
	}

	public int getInt14_73579()
	{
		return 0;
	}

	public int getInt15_24157()
	{
		return 0;
	}

	public int getInt16_35724()
	{
		return 0;
	}

	public int getInt17_21101()
	{
		return 0;
	}

	public int getInt18_57559()
	{
		return 0;
	}

	public int getInt19_83260()
	{
		return 0;
	}

	public int getInt20_60373()
	{
		return 0;
	}

	public int getInt21_37235()
	{
		return 0;
	}

	public int getInt22_65203()
	{
		return 0;
	}

	public int getInt23_97198()
	{
		return 0;
	}

	public int getInt24_36740()
	{
		return 0;
	}

	public int getInt25_5733()
	{
		return 0;
	}

	public int getInt26_76424()
	{
		return 0;
	}

	public int getInt27_43481()
	{
		return 0;
	}

	public int getInt28_36940()
	{
		return 0;
	}

	public int getInt29_73521()
	{
		return 0;
	}

	public int getInt30_75635()
	{
		return 0;
	}

	/// <summary>
	/// Stores a constant in a local and returns. Like every doSth method below, it leaves all
	/// fields unchanged.
	/// </summary>
	public void doSth0_13247()
	{
		int a = 31;
	}

	public void doSth1_61628()
	{
		int a = 62;
	}

	public void doSth2_22285()
	{
		int a = 84;
	}

	public void doSth3_24159()
	{
		int a = 26;
	}

	public void doSth4_47126()
	{
		int a = 33;
	}

	public void doSth5_78971()
	{
		int a = 12;
	}

	public void doSth6_55513()
	{
		int a = 11;
	}

	public void doSth7_47974()
	{
		int a = 26;
	}

	public void doSth8_73549()
	{
		int a = 16;
	}

	public void doSth9_60929()
	{
		int a = 71;
	}

	public void doSth10_74536()
	{
		int a = 36;
	}

	public void doSth11_19015()
	{
		int a = 67;
	}

	public void doSth12_29615()
	{
		int a = 83;
	}

	public void doSth13_73014()
	{
		int a = 20;
	}

	public void doSth14_98788()
	{
		int a = 79;
	}

	public void doSth15_38666()
	{
		int a = 97;
	}

	public void doSth16_72360()
	{
		int a = 55;
	}

	public void doSth17_24726()
	{
		int a = 26;
	}

	public void doSth18_88204()
	{
		int a = 62;
	}

	public void doSth19_4621()
	{
		int a = 57;
	}

	public void doSth20_46332()
	{
		int a = 49;
	}

	public void doSth21_13203()
	{
		int a = 43;
	}

	public void doSth22_90256()
	{
		int a = 4;
	}

	public void doSth23_65869()
	{
		int a = 75;
	}

	public void doSth24_28229()
	{
		int a = 50;
	}

	public void doSth25_90476()
	{
		int a = 11;
	}

	public void doSth26_47412()
	{
		int a = 32;
	}

	public void doSth27_19369()
	{
		int a = 89;
	}

	public void doSth28_15664()
	{
		int a = 95;
	}

	public void doSth29_10110()
	{
		int a = 69;
	}

	public void doSth30_4658()
	{
		int a = 23;
	}

	public void doSth31_26091()
	{
		int a = 37;
	}

	public void doSth32_70951()
	{
		int a = 86;
	}

	public void doSth33_35415()
	{
		int a = 21;
	}

	public void doSth34_92532()
	{
		int a = 48;
	}

	public void doSth35_79676()
	{
		int a = 35;
	}

	public void doSth36_75522()
	{
		int a = 16;
	}

	public void doSth37_51369()
	{
		int a = 53;
	}

	public void doSth38_25685()
	{
		int a = 72;
	}

	public void doSth39_60130()
	{
		int a = 99;
	}

	public void doSth40_48002()
	{
		int a = 97;
	}

	public void doSth41_34491()
	{
		int a = 24;
	}

	public void doSth42_52055()
	{
		int a = 55;
	}

	public void doSth43_13188()
	{
		int a = 63;
	}

	public void doSth44_24885()
	{
		int a = 86;
	}

	public void doSth45_10246()
	{
		int a = 82;
	}

	public void doSth46_41534()
	{
		int a = 53;
	}

	public void doSth47_60426()
	{
		int a = 33;
	}

	public void doSth48_53896()
	{
		int a = 67;
	}

	public void doSth49_70674()
	{
		int a = 99;
	}

	public void doSth50_64672()
	{
		int a = 88;
	}

	public void doSth51_86777()
	{
		int a = 68;
	}

	public void doSth52_24660()
	{
		int a = 45;
	}

	public void doSth53_23734()
	{
		int a = 94;
	}

	public void doSth54_79692()
	{
		int a = 78;
	}

	public void doSth55_52487()
	{
		int a = 45;
	}

	public void doSth56_66723()
	{
		int a = 0;
	}

	public void doSth57_90709()
	{
		int a = 61;
	}

	public void doSth58_46500()
	{
		int a = 45;
	}

	public void doSth59_64218()
	{
		int a = 7;
	}

	public void doSth60_56577()
	{
		int a = 1;
	}

	public void doSth61_56098()
	{
		int a = 8;
	}

	public void doSth62_75553()
	{
		int a = 24;
	}

	public void doSth63_18208()
	{
		int a = 68;
	}

	public void doSth64_36798()
	{
		int a = 8;
	}

	public void doSth65_58954()
	{
		int a = 72;
	}

	public void doSth66_54879()
	{
		int a = 26;
	}

	public void doSth67_22573()
	{
		int a = 84;
	}

	public void doSth68_99591()
	{
		int a = 92;
	}
}
