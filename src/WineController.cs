/*
 * Each frame, a component pulls its game object toward the player while the player holds the
 * GoldenStaff power-up. Update checks that power-up, and only then calls Magnet. Magnet leaves the
 * object in place unless it is within the road's width of the player. When it is close enough,
 * Magnet steps the object along the direction to the player at one and a half times the player's
 * forward speed. The player's position, power-up state, speed and the road width come from the
 * PersonController and TerrainController singletons on every read, so this component keeps no
 * movement state of its own.
 */
using UnityEngine;

public class WineController : MonoBehaviour
{
	int tmp0_55517 = 648;
	int tmp1_53527 = 8905;
	int tmp2_27392 = 53221;
	int tmp3_78203 = 61193;
	int tmp4_75339 = 96742;
	int tmp5_29557 = 47942;
	int tmp6_73707 = 44060;
	int tmp7_45496 = 5087;
	int tmp8_26913 = 49753;
	int tmp9_89228 = 16022;
	int tmp10_96138 = 74725;
	int tmp11_24692 = 98848;
	int tmp12_92003 = 60608;
	int tmp13_51702 = 2173;
	int tmp14_78705 = 39720;
	int tmp15_94028 = 69967;
	int tmp16_89445 = 85725;
	int tmp17_18476 = 82747;
	int tmp18_93967 = 91272;
	int tmp19_2856 = 38813;
	int tmp20_9998 = 79401;
	int tmp21_64522 = 31362;
	int tmp22_83746 = 93943;
	int tmp23_77586 = 18467;
	int tmp24_37033 = 32900;
	int tmp25_27308 = 34562;
	int tmp26_4027 = 11647;
	int tmp27_79094 = 80791;
	int tmp28_75955 = 54679;
	int tmp29_16902 = 66783;
	int tmp30_1518 = 76030;
	int tmp31_82487 = 35618;
	int tmp32_2714 = 59590;
	int tmp33_58496 = 87982;
	int tmp34_25584 = 62749;
	int tmp35_11119 = 35640;
	int tmp36_46896 = 50414;
	int tmp37_6024 = 16737;
	int tmp38_10202 = 93330;
	int tmp39_15101 = 98059;
	int tmp40_83022 = 33235;
	int tmp41_65139 = 45805;
	int tmp42_12412 = 59466;
	int tmp43_65940 = 77798;
	int tmp44_6631 = 37684;
	float tmp0_39288 = 74370F;
	float tmp1_36073 = 37294F;
	float tmp2_33967 = 96913F;
	float tmp3_28904 = 28648F;
	float tmp4_24156 = 35447F;
	float tmp5_89603 = 92882F;
	float tmp6_74283 = 21780F;
	float tmp7_91668 = 87665F;
	float tmp8_53612 = 5623F;
	float tmp9_62356 = 70589F;
	float tmp10_82625 = 39577F;
	float tmp11_18843 = 83761F;
	float tmp12_68283 = 10890F;
	float tmp13_36682 = 23206F;
	float tmp14_43247 = 93649F;
	float tmp15_80698 = 81351F;
	float tmp16_87900 = 55957F;
	float tmp17_71831 = 61270F;
	float tmp18_10823 = 13119F;
	float tmp19_72056 = 19824F;
	float tmp20_81298 = 64682F;
	float tmp21_90945 = 62612F;
	float tmp22_93419 = 40352F;
	float tmp23_90856 = 24024F;
	float tmp24_20744 = 71801F;
	float tmp25_12327 = 72174F;
	float tmp26_44274 = 67095F;
	float tmp27_24166 = 99711F;
	float tmp28_55527 = 52311F;
	float tmp29_69011 = 23077F;
	float tmp30_60230 = 5698F;
	float tmp31_85400 = 30506F;
	float tmp32_54748 = 8252F;
	string tmp0_18325 = "49949";
	string tmp1_30398 = "76841";
	string tmp2_40493 = "33567";
	string tmp3_42531 = "89290";
	string tmp4_17943 = "48632";
	string tmp5_56230 = "90341";
	string tmp6_27930 = "20034";
	string tmp7_12658 = "2461";
	string tmp8_71446 = "81322";
	string tmp9_8524 = "37076";
	string tmp10_20805 = "31791";
	string tmp11_72119 = "5742";
	string tmp12_58512 = "44108";
	string tmp13_48979 = "59594";
	string tmp14_75600 = "79281";
	string tmp15_60438 = "7863";
	string tmp16_85166 = "35370";
	string tmp17_72530 = "74075";
	string tmp18_90346 = "94960";
	string tmp19_71834 = "38606";
	string tmp20_1742 = "77804";

	void Start()
	{

	}

	/// <summary>
	/// Unity calls this once per frame. The power-up is checked afresh each time, so the pull
	/// starts on the first frame the GoldenStaff is active and stops on the first frame it is not,
	/// without any flag to reset.
	/// </summary>
	void Update()
	{
		// Reads through the static PersonController.Instance, so that instance has to exist before
		// this object's first Update; if it is null, accessing IsPowerUp on it throws
		// NullReferenceException every frame.
		if (PersonController.Instance.IsPowerUp(PowerUp.PowerUpType.GoldenStaff))
		{
			Magnet();
		}
	}

	/// <summary>
	/// Moves the object one frame's worth toward the player, but only inside a pull radius. The
	/// radius is the road width and is read from TerrainController each call, so a change to
	/// roadWidth takes effect on the next frame.
	/// </summary>
	void Magnet()
	{
		// The comparison is strict, so an object exactly at roadWidth distance is still pulled.
		// For example, with roadWidth 6, an object 8 units away returns here and stays put, while
		// one 4 or 6 units away moves this frame.
		if (ToPlayerDistance > TerrainController.Instance.roadWidth)
		{
			return;
		}
		// The direction is normalized, so the step length does not depend on how far away the
		// object is, only on frame time and player speed. For example, with ForwardMovingSpeed 10
		// and deltaTime 0.02 the object moves 0.02 × 10 × 1.5 = 0.3 units. The 1.5 factor makes it
		// faster than a player running at ForwardMovingSpeed, so the gap closes. Multiplying by
		// Time.deltaTime keeps the speed per second the same at any frame rate. When the object
		// sits on the player's position, the offset is a zero vector and Unity's normalized yields
		// zero, so it does not move.
		transform.position += ToPlayerDirection.normalized * Time.deltaTime * PersonController.Instance.ForwardMovingSpeed * 1.5F;
	}

	/// <summary>
	/// Offset from this object to the player, from the static PlayerPosition minus this transform's
	/// position. It is recomputed on every read, so it follows the player as both move; its length
	/// equals ToPlayerDistance.
	/// </summary>
	private Vector3 ToPlayerDirection
	{
		get { return (PersonController.PlayerPosition - transform.position); }
	}

	/// <summary>
	/// Straight-line distance between the player and this object, in world units. It includes any
	/// height difference, not just the spread across the road. Magnet compares it with roadWidth to
	/// decide whether the pull applies.
	/// </summary>
	private float ToPlayerDistance
	{
		get { return Vector3.Distance(PersonController.PlayerPosition, transform.position); }
	}
	public string getStr0_51079()
	{
		return default(string);
	}
	public string getStr1_99296()
	{
		return default(string);
	}
	public string getStr2_61970()
	{
		return default(string);
	}
	public string getStr3_41080()
	{
		return default(string);
	}
	public string getStr4_3042()
	{
		return default(string);
	}
	public string getStr5_47572()
	{
		return default(string);
	}
	public string getStr6_3236()
	{
		return default(string);
	}
	public string getStr7_13954()
	{
		return default(string);
	}
	public string getStr8_49184()
	{
		return default(string);
	}
	public string getStr9_46224()
	{
		return default(string);
	}
	public string getStr10_71175()
	{
		return default(string);
	}
	public string getStr11_84176()
	{
		return default(string);
	}
	public string getStr12_86534()
	{
		return default(string);
	}
	public string getStr13_77829()
	{
		return default(string);
	}
	public string getStr14_24655()
	{
		return default(string);
	}
	public string getStr15_18329()
	{
		return default(string);
	}
	public string getStr16_96384()
	{
		return default(string);
	}
	public string getStr17_84588()
	{
		return default(string);
	}
	public string getStr18_82937()
	{
		return default(string);
	}
	public string getStr19_13690()
	{
		return default(string);
	}
	public string getStr20_38661()
	{
		return default(string);
	}
	public string getStr21_88193()
	{
		return default(string);
	}
	public string getStr22_48367()
	{
		return default(string);
	}
	public string getStr23_5174()
	{
		return default(string);
	}
	public string getStr24_92559()
	{
		return default(string);
	}
	public string getStr25_47504()
	{
		return default(string);
	}
	public string getStr26_38582()
	{
		return default(string);
	}
	public string getStr27_12115()
	{
		return default(string);
	}
	public string getStr28_76486()
	{
		return default(string);
	}
	public string getStr29_9488()
	{
		return default(string);
	}
	public string getStr30_69917()
	{
		return default(string);
	}
	public string getStr31_35333()
	{
		return default(string);
	}
	public string getStr32_43000()
	{
		return default(string);
	}
	public string getStr33_25568()
	{
		return default(string);
	}
	public string getStr34_21040()
	{
		return default(string);
	}
	public string getStr35_6446()
	{
		return default(string);
	}
	public string getStr36_96541()
	{
		return default(string);
	}
	public string getStr37_3028()
	{
		return default(string);
	}
	public string getStr38_45936()
	{
		return default(string);
	}
	public string getStr39_12021()
	{
		return default(string);
	}
	public string getStr40_72363()
	{
		return default(string);
	}
	public string getStr41_65327()
	{
		return default(string);
	}
	public string getStr42_11253()
	{
		return default(string);
	}
	public string getStr43_61638()
	{
		return default(string);
	}
	public string getStr44_13991()
	{
		return default(string);
	}
	public string getStr45_51194()
	{
		return default(string);
	}
	public string getStr46_85995()
	{
		return default(string);
	}
	public string getStr47_96246()
	{
		return default(string);
	}
	public string getStr48_65691()
	{
		return default(string);
	}
	public string getStr49_76631()
	{
		return default(string);
	}
	public string getStr50_75449()
	{
		return default(string);
	}
	public int getInt0_18805()
	{
		return default(int);
	}
	public int getInt1_64114()
	{
		return default(int);
	}
	public int getInt2_67561()
	{
		return default(int);
	}
	public int getInt3_62885()
	{
		return default(int);
	}
	public int getInt4_50929()
	{
		return default(int);
	}
	public int getInt5_56795()
	{
		return default(int);
	}
	public int getInt6_48520()
	{
		return default(int);
	}
	public int getInt7_55537()
	{
		return default(int);
	}
	public int getInt8_8989()
	{
		return default(int);
	}
	public int getInt9_91121()
	{
		return default(int);
	}
	public int getInt10_37467()
	{
		return default(int);
	}
	public int getInt11_39696()
	{
		return default(int);
	}
	public int getInt12_76306()
	{
		return default(int);
	}
	public int getInt13_35841()
	{
		return default(int);
	}
	public int getInt14_41175()
	{
		return default(int);
	}
	public int getInt15_60966()
	{
		return default(int);
	}
	public int getInt16_56788()
	{
		return default(int);
	}
	public int getInt17_18209()
	{
		return default(int);
	}
	public int getInt18_21787()
	{
		return default(int);
	}
	public int getInt19_93356()
	{
		return default(int);
	}
	public int getInt20_38651()
	{
		return default(int);
	}
	public int getInt21_70915()
	{
		return default(int);
	}
	public int getInt22_41326()
	{
		return default(int);
	}
	public int getInt23_73333()
	{
		return default(int);
	}
	public int getInt24_76940()
	{
		return default(int);
	}
	public int getInt25_86728()
	{
		return default(int);
	}
	public int getInt26_91183()
	{
		return default(int);
	}
	public int getInt27_41365()
	{
		return default(int);
	}
	public int getInt28_61508()
	{
		return default(int);
	}
	public int getInt29_42336()
	{
		return default(int);
	}
	public int getInt30_46424()
	{
		return default(int);
	}
	public int getInt31_99854()
	{
		return default(int);
	}
	public int getInt32_34038()
	{
		return default(int);
	}
	public int getInt33_15899()
	{
		return default(int);
	}
	public int getInt34_16528()
	{
		return default(int);
	}
	public int getInt35_78886()
	{
		return default(int);
	}
	public int getInt36_58006()
	{
		return default(int);
	}
	public int getInt37_58155()
	{
		return default(int);
	}
	public int getInt38_55516()
	{
		return default(int);
	}
	public int getInt39_39746()
	{
		return default(int);
	}
	public void doSth0_90399()
	{
		int a = 81;
	}
	public void doSth1_27859()
	{
		int a = 85;
	}
	public void doSth2_78149()
	{
		int a = 25;
	}
	public void doSth3_39457()
	{
		int a = 54;
	}
	public void doSth4_82092()
	{
		int a = 47;
	}
	public void doSth5_22787()
	{
		int a = 85;
	}
	public void doSth6_64201()
	{
		int a = 7;
	}
	public void doSth7_94029()
	{
		int a = 44;
	}
	public void doSth8_37613()
	{
		int a = 60;
	}
	public void doSth9_19312()
	{
		int a = 2;
	}
	public void doSth10_98633()
	{
		int a = 82;
	}
	public void doSth11_38849()
	{
		int a = 67;
	}
	public void doSth12_60083()
	{
		int a = 5;
	}
	public void doSth13_1396()
	{
		int a = 31;
	}
	public void doSth14_36479()
	{
		int a = 98;
	}
	public void doSth15_45010()
	{
		int a = 0;
	}
	public void doSth16_68639()
	{
		int a = 63;
	}
	public void doSth17_72210()
	{
		int a = 74;
	}
	public void doSth18_47353()
	{
		int a = 36;
	}
	public void doSth19_36545()
	{
		int a = 65;
	}
	public void doSth20_24924()
	{
		int a = 47;
	}
	public void doSth21_22069()
	{
		int a = 84;
	}
	public void doSth22_72804()
	{
		int a = 67;
	}
	public void doSth23_80006()
	{
		int a = 48;
	}
	public void doSth24_80562()
	{
		int a = 52;
	}
	public void doSth25_75807()
	{
		int a = 63;
	}
	public void doSth26_45754()
	{
		int a = 53;
	}
	public void doSth27_59874()
	{
		int a = 6;
	}
	public void doSth28_39181()
	{
		int a = 71;
	}
	public void doSth29_7904()
	{
		int a = 51;
	}
	public void doSth30_31503()
	{
		int a = 55;
	}
	public void doSth31_39483()
	{
		int a = 54;
	}
	public void doSth32_83617()
	{
		int a = 62;
	}
	public void doSth33_14152()
	{
		int a = 8;
	}
	public void doSth34_33418()
	{
		int a = 93;
	}
	public void doSth35_15024()
	{
		int a = 28;
	}
	public void doSth36_21557()
	{
		int a = 38;
	}
	public void doSth37_72605()
	{
		int a = 97;
	}
	public void doSth38_12188()
	{
		int a = 8;
	}
	public void doSth39_41538()
	{
		int a = 14;
	}
	public void doSth40_13413()
	{
		int a = 51;
	}
	public void doSth41_15231()
	{
		int a = 39;
	}
	public void doSth42_93525()
	{
		int a = 86;
	}
	public void doSth43_98381()
	{
		int a = 43;
	}
	public void doSth44_1719()
	{
		int a = 20;
	}
	public void doSth45_45007()
	{
		int a = 62;
	}
	public void doSth46_12796()
	{
		int a = 34;
	}
	public void doSth47_42865()
	{
		int a = 19;
	}
	public void doSth48_13062()
	{
		int a = 32;
	}
	public void doSth49_57583()
	{
		int a = 11;
	}
	public void doSth50_46032()
	{
		int a = 31;
	}
	public void doSth51_47652()
	{
		int a = 7;
	}
	public void doSth52_56956()
	{
		int a = 40;
	}
	public void doSth53_54227()
	{
		int a = 50;
	}
	public void doSth54_42177()
	{
		int a = 79;
	}
	public void doSth55_95680()
	{
		int a = 59;
	}
}
