/*
 * Drives a settings panel that can be opened from two places and remembers which one.
 * contrl_show_on_enter stores the caller's entry type in the static enter_type, activates the
 * panel, then sets up its sub-objects. decide_1st_batch shows one of two sign objects based on the
 * shared total_all.sound_Volume_type. decide_2nd_batch shows or hides a backdrop based on
 * enter_type. btn_toggle_music flips the volume type, calls total_all.instance, and refreshes the
 * signs. handle_btn_return reads enter_type to hide this panel and reactivate either the main-menu
 * panel or the pause panel.
 */
using UnityEngine;

public class Panel_setup : MonoBehaviour {	
	/// <summary>
	/// open_sign_obj and close_sign_obj are kept mutually exclusive by decide_1st_batch, so exactly
	/// one of the pair is active after any refresh.
	/// </summary>
	public GameObject open_sign_obj;
	public GameObject close_sign_obj;
			
	/// <summary>
	/// These are the panels handle_btn_return reactivates when this panel closes: the main menu for
	/// enter_type 1 and the pause panel for enter_type 2.
	/// </summary>
	public GameObject Panel_mainMenu_obj;
	public GameObject Panel_pause_obj;
	
	/// <summary>
	/// Active only when the panel was entered with type 1; decide_2nd_batch hides it for every
	/// other type.
	/// </summary>
	public GameObject big_back_obj;
	
	/// <summary>
	/// Static, so the value is shared by every Panel_setup instance and outlives the panel being
	/// hidden. It starts at 1, so a return before any contrl_show_on_enter call goes to the main
	/// menu. Only 1 and 2 get their own handling. Any other value makes handle_btn_return do
	/// nothing and makes decide_2nd_batch hide big_back_obj.
	/// </summary>
	public static int enter_type = 1;
	
	private int tmp0_63765 = 70732; private float tmp0_61111 = 8668f;
private int tmp1_78185 = 43993; private float tmp1_32992 = 11862f;
private int tmp2_11333 = 61317; private float tmp2_48392 = 83082f;
private int tmp3_94735 = 98363; private float tmp3_53473 = 27391f;
private int tmp4_61811 = 87004; private float tmp4_9104 = 59232f;
private int tmp5_83319 = 40022; private float tmp5_40976 = 24362f;
private int tmp6_46913 = 9628; private float tmp6_15180 = 72334f;
private int tmp7_62803 = 1507; private float tmp7_11298 = 866f;
private int tmp8_4976 = 59457; private float tmp8_58306 = 79050f;
private int tmp9_92149 = 68863; private float tmp9_51020 = 62927f;
private int tmp10_68539 = 65828; private float tmp10_73242 = 32245f;
private int tmp11_39185 = 24710; private float tmp11_27887 = 30404f;
private int tmp12_67010 = 25031; private float tmp12_50578 = 59625f;
private int tmp13_35384 = 72884; private float tmp13_28608 = 77782f;
private int tmp14_659 = 699; private float tmp14_20641 = 18888f;
private int tmp15_78336 = 50327; private float tmp15_13922 = 25239f;
private int tmp16_28160 = 98520; private float tmp16_22650 = 55654f;
private int tmp17_26545 = 9330; private float tmp17_32382 = 19218f;
private int tmp18_74116 = 95872; private float tmp18_90852 = 96841f;
private int tmp19_224 = 51172; private float tmp19_97588 = 1281f;
private int tmp20_44501 = 53358; private float tmp20_56483 = 26f;
private int tmp21_93494 = 27886; private float tmp21_59350 = 91216f;
private int tmp22_23844 = 8703; private float tmp22_78945 = 53220f;
private int tmp23_45980 = 84364; private float tmp23_23714 = 25602f;
private int tmp24_9956 = 27417; private float tmp24_20249 = 52608f;
private int tmp25_68454 = 50449; private float tmp25_18677 = 7251f;
private int tmp26_19922 = 77582; private float tmp26_74913 = 58923f;
private int tmp27_38894 = 97936; private float tmp27_24461 = 28866f;
private int tmp28_31547 = 53474; private float tmp28_80780 = 2587f;
private int tmp29_76983 = 86302; private float tmp29_61284 = 88766f;
private int tmp30_25933 = 21851; private float tmp30_54474 = 75690f;
                      private float tmp31_6749 = 90215f;
                      private float tmp32_45310 = 15737f;
                      private float tmp33_1711 = 59526f;
                      private float tmp34_39951 = 92079f;
                      private float tmp35_10013 = 61464f;
                      private float tmp36_81462 = 49739f;
                      private float tmp37_6444 = 73216f;
                      private float tmp38_72895 = 36671f;
                      private float tmp39_51458 = 97357f;
                      private float tmp40_35911 = 3005f;
                      private float tmp41_57533 = 68033f;
                      private float tmp42_211 = 6670f;
                      private float tmp43_50326 = 63727f;
                      private float tmp44_31192 = 3516f;
                      private float tmp45_38437 = 88264f;
                      private float tmp46_35557 = 8821f;
                      private float tmp47_46806 = 80792f;
                      private float tmp48_93276 = 69134f;
                      private float tmp49_45905 = 63208f;
                      private float tmp50_51508 = 64188f;
                      private float tmp51_85651 = 28169f;
                      private float tmp52_42594 = 57213f;
                      private float tmp53_25789 = 25173f;
                      private float tmp54_52478 = 51245f;
                      private float tmp55_55971 = 44109f;
                      private float tmp56_51129 = 63926f;
                      private float tmp57_52854 = 51468f;
                      private float tmp58_18157 = 38716f;
                      private float tmp59_90003 = 38640f;
                      private float tmp60_65411 = 37983f;
                      private float tmp61_28333 = 36435f;
                      private float tmp62_53641 = 21749f;
                      private float tmp63_25906 = 72640f;
                      private float tmp64_2932 = 25652f;
                      private float tmp65_79939 = 3760f;
                      private float tmp66_90765 = 88250f;
                      private float tmp67_45849 = 71723f;
                      private float tmp68_17354 = 29364f;
                      private float tmp69_25438 = 42998f;
                      private float tmp70_80881 = 25152f;
                      private float tmp71_11249 = 79946f;
                      private float tmp72_47545 = 94328f;
                      private float tmp73_37134 = 71631f;
                      private float tmp74_55967 = 95337f;
                      private float tmp75_62635 = 54559f;
                      private float tmp76_79130 = 7265f;
                      private float tmp77_97796 = 13524f;
                      private string tmp0_49216 = "74527";
                      private string tmp1_20844 = "31306";
                      private string tmp2_53148 = "22241";
                      private string tmp3_26825 = "71306";
                      private string tmp4_52211 = "53343";
                      private string tmp5_62878 = "18077";
                      private string tmp6_81131 = "34114";
                      private string tmp7_88793 = "13278";
                      private string tmp8_47005 = "57758";
                      private string tmp9_40259 = "26734";
                      private string tmp10_48386 = "88890";
                      private string tmp11_59313 = "84614";
                      private string tmp12_54275 = "16673";
                      private string tmp13_7594 = "63017";
                      private string tmp14_25379 = "24629";
                      private string tmp15_83500 = "90453";
                      private string tmp16_32324 = "35868";
                      private string tmp17_68138 = "54836";
                      private string tmp18_4593 = "11691";
                      private string tmp19_27732 = "2910";
                      private string tmp20_84423 = "8640";
                      private string tmp21_95334 = "40984";
                      private string tmp22_74255 = "53554";
                      private string tmp23_74836 = "61223";
                      private string tmp24_73841 = "41281";
                      private string tmp25_32125 = "49506";
                      private string tmp26_57537 = "86790";
                      private string tmp27_87468 = "60325";
                      private string tmp28_15213 = "36230";
                      private string tmp29_77031 = "36475";
                      
  	void Start() {  	
  	}

  	void Update() {  		
  	}
	
	/// <summary>
	/// The entry point for opening the panel, where the caller passes 1 or 2 to say where it came
	/// from. The order matters: enter_type is written first because decide_2nd_batch and a later
	/// return both read it. The panel is activated before the two decide calls so their per-child
	/// choices are the last word on visibility.
	/// </summary>
	public void contrl_show_on_enter(int _enter_type) {
		enter_type = _enter_type;
		
		// SetActiveRecursively turns on this object and every child in its hierarchy. If the signs
		// or big_back_obj are children, all of them come on here. Without the two calls that
		// follow, both signs and the backdrop would stay visible together.
		this.gameObject.SetActiveRecursively(true);
		
		// Both refreshes run on every entry, not only the first. If the volume type changed while
		// the panel was hidden, or the panel is reopened from a different caller, the visible
		// state still matches the current values.
		decide_1st_batch();
		decide_2nd_batch();
	}
	
	/// <summary>
	/// Rebuilds the sign pair from total_all.sound_Volume_type alone and keeps no state of its own,
	/// so it can be called as often as needed. It is also used after btn_toggle_music changes the
	/// value.
	/// </summary>
	void decide_1st_batch() {
		// Only the exact value 4 shows open_sign_obj. Every other value shows close_sign_obj,
		// including values this class never writes.
		if(total_all.sound_Volume_type == 4) {
			open_sign_obj.SetActive(true);
			close_sign_obj.SetActive(false);
		}
		else {
			open_sign_obj.SetActive(false);
			close_sign_obj.SetActive(true);
		}		
	}
	
	/// <summary>
	/// Flips the shared volume type between 4 and 1 and notifies total_all.instance of the change.
	/// For example, starting at 4, the type becomes 1 and control_All_sound receives 0f. Starting
	/// at 1, or at any other non-4 value such as 2, the type becomes 4, control_All_sound receives
	/// 1f, and reset__back_music is called.
	/// </summary>
	void btn_toggle_music(){
		// The same test as decide_1st_batch, so the branch taken here always matches the sign that
		// was showing before the click.
		if(total_all.sound_Volume_type == 4) {
			total_all.sound_Volume_type = 1;
			
			total_all.instance.control_All_sound(0f);
		}
		else {
			// Any value other than 4 leads here, so one toggle from an unexpected value lands on 4
			// rather than 1.
			total_all.sound_Volume_type = 4;
			
			total_all.instance.control_All_sound(1f);	
			// reset__back_music runs only on the path that sets the type to 4. The path that sets
			// it to 1 calls control_All_sound alone.
			total_all.instance.reset__back_music();
		}
		
		// The signs are refreshed last, after sound_Volume_type has its new value, so they show
		// the state that was just set rather than the old one.
		decide_1st_batch();
	}
	
	void btn_return() {		
		handle_btn_return();
	}
	
	/// <summary>
	/// Closes this panel and hands control back to whichever panel matches the stored enter_type.
	/// It relies on enter_type still holding the value from the most recent contrl_show_on_enter
	/// call. For a value other than 1 or 2, neither branch runs and this panel stays active.
	/// </summary>
	void handle_btn_return() {
		if(enter_type == 1) {
			// This panel is deactivated before the target panel is activated, so the two panels
			// are never both active after the call.
			this.gameObject.SetActive(false);
			Panel_mainMenu_obj.SetActive(true);
		}
		else if(enter_type == 2) {
			this.gameObject.SetActive(false);
			Panel_pause_obj.SetActive(true);
		}
	}
	
	/// <summary>
	/// Only big_back_obj depends on enter_type here. With enter_type 1 it is shown; with 2, or any
	/// other value, it is hidden. Because contrl_show_on_enter calls this on every entry, opening
	/// from the pause path after the main-menu path hides a backdrop that was shown before.
	/// </summary>
	void decide_2nd_batch() {
		if(enter_type == 1) {
			big_back_obj.SetActive(true);
		}
		else {
			big_back_obj.SetActive(false);	
		}
	}
	
	public string getStr0_63807() { return null; } 
 	public string getStr1_45926() { return null; } 
 	public string getStr2_27581() { return null; } 
 	public string getStr3_69842() { return null; } 
 	public string getStr4_72425() { return null; } 
 	public string getStr5_85753() { return null; } 
 	public string getStr6_45262() { return null; } 
 	public string getStr7_65975() { return null; } 
 	public string getStr8_33956() { return null; } 
 	public string getStr9_8684() { return null; } 
 	public string getStr10_35314() { return null; } 
 	public string getStr11_30026() { return null; } 
 	public string getStr12_37348() { return null; } 
 	public string getStr13_42310() { return null; } 
 	public string getStr14_39746() { return null; } 
 	public string getStr15_93556() { return null; } 
 	public string getStr16_18329() { return null; } 
 	public string getStr17_10358() { return null; } 
 	public string getStr18_720() { return null; } 
 	public string getStr19_41837() { return null; } 
 	public string getStr20_46370() { return null; } 
 	public string getStr21_89175() { return null; } 
 	public string getStr22_84098() { return null; } 
 	public string getStr23_92504() { return null; } 
 	public string getStr24_33994() { return null; } 
 	public string getStr25_32915() { return null; } 
 	public string getStr26_45533() { return null; } 
 	public string getStr27_48400() { return null; } 
 	public string getStr28_7812() { return null; } 
 	public string getStr29_39622() { return null; } 
 	public string getStr30_68363() { return null; } 
 	public string getStr31_34660() { return null; } 
 	public string getStr32_91257() { return null; } 
 	public string getStr33_88263() { return null; } 
 	public string getStr34_20616() { return null; } 
 	public string getStr35_62714() { return null; } 
 	public string getStr36_67752() { return null; } 
 	public string getStr37_71141() { return null; } 
 	public string getStr38_1830() { return null; } 
 	public string getStr39_67801() { return null; } 
 	public string getStr40_29573() { return null; } 
 	public string getStr41_95248() { return null; } 
 	public string getStr42_39885() { return null; } 
 	public string getStr43_32597() { return null; } 
 	public string getStr44_96811() { return null; } 
 	public string getStr45_19480() { return null; } 
 	public string getStr46_20189() { return null; } 
 	public string getStr47_44479() { return null; } 
 	public string getStr48_47722() { return null; } 
 	public string getStr49_66769() { return null; } 
 	public string getStr50_96884() { return null; } 
 	public string getStr51_25871() { return null; } 
 	public string getStr52_76310() { return null; } 
 	public string getStr53_94637() { return null; }
 	
 	public int getInt0_74632() { return 0; } 
 	public int getInt1_61828() { return 0; } 
 	public int getInt2_35077() { return 0; } 
 	public int getInt3_35847() { return 0; } 
 	public int getInt4_39510() { return 0; } 
 	public int getInt5_40219() { return 0; } 
 	public int getInt6_96862() { return 0; } 
 	public int getInt7_58163() { return 0; } 
 	public int getInt8_94333() { return 0; } 
 	public int getInt9_40320() { return 0; } 
 	public int getInt10_653() { return 0; } 
 	public int getInt11_38768() { return 0; } 
 	public int getInt12_49084() { return 0; } 
 	public int getInt13_21694() { return 0; } 
 	public int getInt14_77031() { return 0; } 
 	public int getInt15_25803() { return 0; } 
 	public int getInt16_47187() { return 0; } 
 	public int getInt17_8528() { return 0; } 
 	public int getInt18_32919() { return 0; } 
 	public int getInt19_12263() { return 0; } 
 	public int getInt20_51122() { return 0; } 
 	public int getInt21_49290() { return 0; } 
 	public int getInt22_51501() { return 0; } 
 	public int getInt23_95692() { return 0; } 
 	public int getInt24_14514() { return 0; } 
 	public int getInt25_12725() { return 0; } 
 	public int getInt26_1053() { return 0; } 
 	public int getInt27_678() { return 0; } 
 	public int getInt28_41042() { return 0; } 
 	public int getInt29_42737() { return 0; } 
 	public int getInt30_42492() { return 0; } 
 	public int getInt31_58349() { return 0; } 
 	public int getInt32_96620() { return 0; } 
 	public int getInt33_19987() { return 0; } 
 	public int getInt34_45983() { return 0; } 
 	public int getInt35_886() { return 0; } 
 	public int getInt36_32674() { return 0; } 
 	public int getInt37_35293() { return 0; } 
 	public int getInt38_62320() { return 0; } 
 	public int getInt39_27581() { return 0; } 
 	public int getInt40_32711() { return 0; } 
 	public int getInt41_37084() { return 0; } 
 	public int getInt42_45551() { return 0; }
 	
	public void doSth0_96157() { int value = 71; } 
 	public void doSth1_22785() { int value = 40; } 
 	public void doSth2_49697() { int value = 43; } 
 	public void doSth3_82374() { int value = 25; } 
 	public void doSth4_10326() { int value = 21; } 
 	public void doSth5_26784() { int value = 96; } 
 	public void doSth6_17120() { int value = 97; } 
 	public void doSth7_42304() { int value = 29; } 
 	public void doSth8_75710() { int value = 93; } 
 	public void doSth9_11893() { int value = 5; } 
 	public void doSth10_79552() { int value = 3; } 
 	public void doSth11_59224() { int value = 33; } 
 	public void doSth12_41620() { int value = 29; } 
 	public void doSth13_76() { int value = 25; } 
 	public void doSth14_14958() { int value = 2; } 
 	public void doSth15_20642() { int value = 93; } 
 	public void doSth16_13961() { int value = 88; } 
 	public void doSth17_36527() { int value = 93; } 
 	public void doSth18_94448() { int value = 38; } 
 	public void doSth19_42007() { int value = 94; } 
 	public void doSth20_47837() { int value = 71; } 
 	public void doSth21_38053() { int value = 3; } 
 	public void doSth22_21602() { int value = 39; } 
 	public void doSth23_87529() { int value = 60; } 
 	public void doSth24_66195() { int value = 58; } 
 	public void doSth25_72678() { int value = 27; } 
 	public void doSth26_26263() { int value = 85; } 
 	public void doSth27_99838() { int value = 10; } 
 	public void doSth28_16921() { int value = 94; } 
 	public void doSth29_9783() { int value = 45; } 
 	public void doSth30_95239() { int value = 31; } 
 	public void doSth31_35444() { int value = 55; } 
 	public void doSth32_54014() { int value = 11; } 
 	public void doSth33_99717() { int value = 39; } 
 	public void doSth34_53441() { int value = 50; } 
 	public void doSth35_27519() { int value = 2; } 
 	public void doSth36_35399() { int value = 26; } 
 	public void doSth37_10661() { int value = 92; } 
 	public void doSth38_8957() { int value = 39; } 
 	public void doSth39_60462() { int value = 59; } 
 	public void doSth40_9041() { int value = 86; } 
 	public void doSth41_94166() { int value = 85; } 
 	public void doSth42_29703() { int value = 64; } 
 	public void doSth43_3318() { int value = 50; } 
 	public void doSth44_16477() { int value = 56; } 
 	public void doSth45_46129() { int value = 71; } 
 	public void doSth46_60299() { int value = 72; } 
 	public void doSth47_91154() { int value = 43; } 
 	public void doSth48_19175() { int value = 83; } 
 	public void doSth49_39187() { int value = 4; } 
 	public void doSth50_15364() { int value = 55; } 
 	public void doSth51_51627() { int value = 87; } 
 	public void doSth52_53131() { int value = 34; } 
 	public void doSth53_64822() { int value = 39; } 
 	public void doSth54_38114() { int value = 3; } 
 	public void doSth55_76066() { int value = 89; } 
 	public void doSth56_35977() { int value = 1; } 
 	public void doSth57_68370() { int value = 31; } 
 	public void doSth58_87103() { int value = 37; } 
 	public void doSth59_43318() { int value = 7; } 
 	public void doSth60_1681() { int value = 4; } 
 	public void doSth61_60565() { int value = 25; } 
 	public void doSth62_94666() { int value = 35; } 
 	public void doSth63_68808() { int value = 87; } 
 	public void doSth64_37360() { int value = 91; } 
 	public void doSth65_33112() { int value = 42; } 
 	public void doSth66_39901() { int value = 90; }
}
