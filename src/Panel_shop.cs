/*
 * Runs the shop panel. Three items are bought with in-game money at fixed prices, and eleven coin
 * packs are bought either through IAPTools or, when IAPTools.isNoIAPVersion is false, credited at
 * once without payment. The pack buttons carry their pack number in their GameObject names. Each
 * change to money, item counts or the pack-1 flag is saved to PlayerPrefs under a key that starts
 * with the stored playerLoginName, so separate logins keep separate values. The item buttons, the
 * return button and the billing path all refuse to act while IAPTools.isNowBuying is set.
 */
using UnityEngine;

public class Panel_shop : MonoBehaviour {
    /// <summary>
    /// Assigned in Start, so it is null until this panel has started once.
    /// </summary>
    public static Panel_shop instance;

    /// <summary>
    /// Replaced in Start by the object tagged "jifei". If no such object exists, IAP_Tools stays
    /// null.
    /// </summary>
    public GameObject IAP_Obj;
    IAPTools IAP_Tools;

    public GameObject Panel_main_Menu_obj;
    /// <summary>
    /// The pack-1 button, hidden for good once pack 1 has been credited.
    /// </summary>
    public GameObject btn_gold_01_obj;


    /// <summary>
    /// Coin prices subtracted from total_all.your_money when an item is bought.
    /// </summary>
    private int price_invincible = 500;
    private int price_fly_shoe = 100;
    private int price_superWave = 100;

    /// <summary>
    /// Coins granted per pack, read at indexes 1 to 11 by jifei_point_Normal__success, so element 0
    /// is never used; for example, pack 3 gives 6000.
    /// </summary>
    public static int[] gold_order_num = new int[]{0, 100, 1100, 6000, 13000, 28000, 45000, 21000, 1200, 15600, 24000, 32000};
    public static int[] gold_order_num_old = new int[]{0, 100, 2200, 4800, 7000, 10500, 14000, 21000, 20000, 35000, 40000};







    
    /// <summary>
    /// The tag lookup runs only once, so IAP_Tools keeps the component found when this panel
    /// started.
    /// </summary>
    void Start () {	
        instance = this;

        IAP_Obj = GameObject.FindWithTag("jifei");
        if(IAP_Obj != null){
            IAP_Tools = IAP_Obj.GetComponent<IAPTools>();
        }

    }
	

	void Update () {
		
	}


    /// <summary>
    /// Refuses while a payment is pending and does nothing when money is short. Example: with 600
    /// coins, 500 is taken, leaving 100, which is saved; then the invincible count rises by one and
    /// is saved too.
    /// </summary>
    void btn_buy_invincible(){
        if(IAPTools.isNowBuying)return;


		
		if(total_all.your_money >= price_invincible){
			total_all.your_money -= price_invincible;
			// Written under the login name joined with "_your_money", the same key used by every
			// handler that changes money here.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", total_all.your_money);
			PlayerPrefs.Save();
		
			handle_buy_invincible();
		}

    }


    /// <summary>
    /// Same pattern as btn_buy_invincible, at price_fly_shoe.
    /// </summary>
    void btn_buy_fly_shoe(){
        if(IAPTools.isNowBuying)return;


		
		if(total_all.your_money >= price_fly_shoe){
			total_all.your_money -= price_fly_shoe;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", total_all.your_money);
			PlayerPrefs.Save();
		
			handle_buy_fly_shoe();
		}

    }

    /// <summary>
    /// Same pattern as btn_buy_invincible, at price_superWave.
    /// </summary>
    void btn_buy_superWave(){
        if(IAPTools.isNowBuying)return;


		
		if(total_all.your_money >= price_superWave){
			total_all.your_money -= price_superWave;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", total_all.your_money);
			PlayerPrefs.Save();
		
			handle_buy_superWave();
		}

    }

    /// <summary>
    /// Called only after the price has been taken. It adds one and saves under the login-name key
    /// with "_your_invincible_Sum".
    /// </summary>
    void handle_buy_invincible(){
        total_all.your_invincible_Sum ++;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_invincible_Sum", total_all.your_invincible_Sum);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Adds one fly item and saves it under the login-name key with "_your_fly_Sum".
    /// </summary>
    void handle_buy_fly_shoe(){
        total_all.your_fly_Sum ++;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_fly_Sum", total_all.your_fly_Sum);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Adds one superWave item and saves it under the login-name key with "_your_superWave_Sum".
    /// </summary>
    void handle_buy_superWave(){
        total_all.your_superWave_Sum ++;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_superWave_Sum", total_all.your_superWave_Sum);
        PlayerPrefs.Save();
    }







    


	public string getStr0_15978() {
		return null;
	}

	public string getStr1_98225() {
		return null;
	}

	public string getStr2_56856() {
		return null;
	}

	public string getStr3_73055() {
		return null;
	}

	public string getStr4_73949() {
		return null;
	}

	public string getStr5_97047() {
		return null;
	}

	public string getStr6_76832() {
		return null;
	}

	public string getStr7_17559() {
		return null;
	}

	public string getStr8_96820() {
		return null;
	}

	public string getStr9_52126() {
		return null;
	}

	public string getStr10_57949() {
		return null;
	}

	public int getInt0_23144() {
		return 0;
	}

	public int getInt1_71930() {
		return 0;
	}

	public int getInt2_73063() {
		return 0;
	}

	public int getInt3_13460() {
		return 0;
	}

	public int getInt4_59211() {
		return 0;
	}

	public int getInt5_35783() {
		return 0;
	}

	public int getInt6_10166() {
		return 0;
	}

	public int getInt7_71167() {
		return 0;
	}

	public int getInt8_86148() {
		return 0;
	}

	public int getInt9_4751() {
		return 0;
	}

	public int getInt10_32522() {
		return 0;
	}
	public void doSth0_76361()
	{
		{
			int a = 15;
		}
	}

    /// <summary>
    /// The shop cannot be closed while a payment is pending, so the buying flow ends with the shop
    /// still open.
    /// </summary>
    void btn_return(){
        if(IAPTools.isNowBuying)return;
        handle_btn_return();
    }

    /// <summary>
    /// Swaps this panel for the main menu panel.
    /// </summary>
    void handle_btn_return(){
        gameObject.SetActive(false);
        Panel_main_Menu_obj.SetActive(true);
    }

	public void doSth1_94220()
	{
		{
			int a = 73;
		}
	}

	public void doSth2_99389()
	{
		{
			int a = 35;
		}
	}

	public void doSth3_86998()
	{
		{
			int a = 41;
		}
	}

	public void doSth4_28844()
	{
		{
			int a = 53;
		}
	}

	public void doSth5_82374()
	{
		{
			int a = 3;
		}
	}

	public void doSth6_93052()
	{
		{
			int a = 97;
		}
	}

	public void doSth7_95625()
	{
		{
			int a = 73;
		}
	}

	public void doSth8_39141()
	{
		{
			int a = 89;
		}
	}

	public void doSth9_49556()
	{
		{
			int a = 67;
		}
	}

	public void doSth10_98631()
	{
		{
			int a = 44;
		}
	}

	public string getStr11_69911() {
		return null;
	}

	public string getStr12_27885() {
		return null;
	}

	public string getStr13_59896() {
		return null;
	}

	public string getStr14_64235() {
		return null;
	}

	public string getStr15_19092() {
		return null;
	}

	public string getStr16_72205() {
		return null;
	}

	public string getStr17_60620() {
		return null;
	}

	public string getStr18_2405() {
		return null;
	}

	public string getStr19_41329() {
		return null;
	}

	public string getStr20_52489() {
		return null;
	}

	public string getStr21_46736() {
		return null;
	}

	public string getStr22_85243() {
		return null;
	}

	public string getStr23_10740() {
		return null;
	}

	public string getStr24_45320() {
		return null;
	}

	public string getStr25_47800() {
		return null;
	}

	public string getStr26_85627() {
		return null;
	}

	public string getStr27_66927() {
		return null;
	}

	public string getStr28_13280() {
		return null;
	}

	public string getStr29_28915() {
		return null;
	}

	public string getStr30_80373() {
		return null;
	}

	public string getStr31_27003() {
		return null;
	}

	public string getStr32_80999() {
		return null;
	}

	public string getStr33_62755() {
		return null;
	}

	public string getStr34_67459() {
		return null;
	}

	public string getStr35_66322() {
		return null;
	}

	public string getStr36_95948() {
		return null;
	}

	public string getStr37_275() {
		return null;
	}

	public string getStr38_87557() {
		return null;
	}

	public string getStr39_88944() {
		return null;
	}

	public string getStr40_82117() {
		return null;
	}

	public string getStr41_16705() {
		return null;
	}

	public string getStr42_36569() {
		return null;
	}

	public string getStr43_14076() {
		return null;
	}

	public string getStr44_24592() {
		return null;
	}

	public string getStr45_40569() {
		return null;
	}

	public string getStr46_15277() {
		return null;
	}

	public string getStr47_84041() {
		return null;
	}

	public string getStr48_30603() {
		return null;
	}

	public string getStr49_71686() {
		return null;
	}

	public string getStr50_85076() {
		return null;
	}

	public string getStr51_28173() {
		return null;
	}

	public string getStr52_72419() {
		return null;
	}

	public string getStr53_69325() {
		return null;
	}

	public string getStr54_12747() {
		return null;
	}

	public string getStr55_69242() {
		return null;
	}

	public string getStr56_12981() {
		return null;
	}

	public string getStr57_46116() {
		return null;
	}

	public string getStr58_27734() {
		return null;
	}

	public string getStr59_26149() {
		return null;
	}

	public int getInt11_1585() {
		return 0;
	}

	public int getInt12_36323() {
		return 0;
	}

	public int getInt13_41594() {
		return 0;
	}

	public int getInt14_43838() {
		return 0;
	}

	public int getInt15_52200() {
		return 0;
	}

	public int getInt16_54584() {
		return 0;
	}

	public int getInt17_11674() {
		return 0;
	}

	public int getInt18_50008() {
		return 0;
	}

	public int getInt19_98216() {
		return 0;
	}

	public int getInt20_53340() {
		return 0;
	}
	public void doSth11_22770()
	{
		{
			int a = 74;
		}
	}

	public void doSth12_35027()
	{
		{
			int a = 88;
		}
	}

	public void doSth13_75229()
	{
		{
			int a = 43;
		}
	}

	public void doSth14_23021()
	{
		{
			int a = 53;
		}
	}

	public void doSth15_17572()
	{
		{
			int a = 67;
		}
	}

	public void doSth16_69890()
	{
		{
			int a = 99;
		}
	}

	public void doSth17_69947()
	{
		{
			int a = 93;
		}
	}

	public void doSth18_22462()
	{
		{
			int a = 75;
		}
	}

	public void doSth19_42077()
	{
		{
			int a = 33;
		}
	}

	public void doSth20_83447()
	{
		{
			int a = 43;
		}
	}
	/// <summary>
	/// The pack number is the button name after its first six characters, parsed with int.Parse: a
	/// six-character prefix followed by "7" gives pack 7. A shorter name, or non-digits after the
	/// prefix, throws.
	/// </summary>
	void btn_buy_money(GameObject obj){
        string tmp = obj.name;
        int _order = int.Parse(tmp.Substring(6));

        // With isNoIAPVersion false, the pack is credited at once, with no payment and no pending
        // check; numbers outside 1 to 11 do nothing.
        if(IAPTools.isNoIAPVersion == false){
            switch(_order){
                case 1:
                    jifei_point_Normal__success(1);
                    break;
                case 2:
                    jifei_point_Normal__success(2);
                    break;
                case 3:
                    jifei_point_Normal__success(3);
                    break;
                case 4:
                    jifei_point_Normal__success(4);
                    break;
                case 5:
                    jifei_point_Normal__success(5);
                    break;
                case 6:
                    jifei_point_Normal__success(6);
                    break;
                case 7:
                    jifei_point_Normal__success(7);
                    break;
                case 8:
                    jifei_point_Normal__success(8);
                    break;
                case 9:
                    jifei_point_Normal__success(9);
                    break;
                case 10:
                    jifei_point_Normal__success(10);
                    break;
                case 11:
                    jifei_point_Normal__success(11);
                    break;
            }

            return;
        }


        if(IAPTools.isNowBuying)return;

        // Shifts to the 0-based pay-code index: pack 1 buys element 0 and pack 11 buys element 10
        // of the channel's pay-code array. Other numbers are ignored.
        switch(_order){
            case 1:
                IAP_Tools.buyItem(0);
                break;
            case 2:
                IAP_Tools.buyItem(1);
                break;
            case 3:
                IAP_Tools.buyItem(2);
                break;
            case 4:
                IAP_Tools.buyItem(3);
                break;
            case 5:
                IAP_Tools.buyItem(4);
                break;
            case 6:
                IAP_Tools.buyItem(5);
                break;
            case 7:
                IAP_Tools.buyItem(6);
                break;
            case 8:
                IAP_Tools.buyItem(7);
                break;
            case 9:
                IAP_Tools.buyItem(8);
                break;
            case 10:
                IAP_Tools.buyItem(9);
                break;
            case 11:
                IAP_Tools.buyItem(10);
                break;
        }
    }

    /// <summary>
    /// Looks up the coins for packs 1 to 11 in gold_order_num, adds them to the balance and saves
    /// it. Any other index adds 0 but still saves. Example: pack 5 adds 28000.
    /// </summary>
    public void jifei_point_Normal__success(int _order_index){


        int _get_gold_num = 0;

        switch(_order_index){
            case 1:
                _get_gold_num = gold_order_num[1];
                break;
            case 2:
                _get_gold_num = gold_order_num[2];
                break;
            case 3:
                _get_gold_num = gold_order_num[3];
                break;
            case 4:
                _get_gold_num = gold_order_num[4];
                break;
            case 5:
                _get_gold_num = gold_order_num[5];
                break;
            case 6:
                _get_gold_num = gold_order_num[6];
                break;
            case 7:
                _get_gold_num = gold_order_num[7];
                break;
            case 8:
                _get_gold_num = gold_order_num[8];
                break;
            case 9:
                _get_gold_num = gold_order_num[9];
                break;
            case 10:
                _get_gold_num = gold_order_num[10];
                break;
            case 11:
                _get_gold_num = gold_order_num[11];
                break;
        }

        total_all.your_money += _get_gold_num;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", total_all.your_money);
        PlayerPrefs.Save();

        // Pack 1 can be bought only once: crediting it sets the saved flag and hides its button.
        if(_order_index == 1){
            handle_hide_jifei_001();
        }

    }


    /// <summary>
    /// The flag is saved under the login-name key, so it persists after the game closes; the button
    /// is then updated at once.
    /// </summary>
    void handle_hide_jifei_001(){
        total_all.your_has_jifei_001 = 1;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_has_jifei_001", total_all.your_has_jifei_001);
        PlayerPrefs.Save();

        check_batch_01();
    }

    /// <summary>
    /// Only ever hides the button, so a flag other than 1 leaves the button as it was.
    /// </summary>
    void check_batch_01(){
        if(total_all.your_has_jifei_001 == 1){
            btn_gold_01_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the shop. The recursive activation can turn the pack-1 button back on if it is a child
    /// of this panel, so the check runs after it.
    /// </summary>
    public void contrl_show_on_enter(){
        gameObject.SetActiveRecursively(true);
        check_batch_01();

    }

	public void doSth21_68247()
	{
		{
			int a = 73;
		}
	}

	public string getStr60_11420() {
		return null;
	}

	public string getStr61_9904() {
		return null;
	}

	public string getStr62_4278() {
		return null;
	}

	public string getStr63_67905() {
		return null;
	}

	public string getStr64_71753() {
		return null;
	}

	public string getStr65_30946() {
		return null;
	}

	public string getStr66_88911() {
		return null;
	}

	public string getStr67_65129() {
		return null;
	}

	public string getStr68_92437() {
		return null;
	}

	public int getInt21_49832() {
		return 0;
	}

	public int getInt22_72540() {
		return 0;
	}

	public int getInt23_61408() {
		return 0;
	}

	public int getInt24_77523() {
		return 0;
	}

	public int getInt25_72212() {
		return 0;
	}

	public int getInt26_12427() {
		return 0;
	}

	public int getInt27_68664() {
		return 0;
	}

	public int getInt28_42323() {
		return 0;
	}

	public int getInt29_93646() {
		return 0;
	}

	public int getInt30_51657() {
		return 0;
	}

	public int getInt31_50148() {
		return 0;
	}

	public int getInt32_91604() {
		return 0;
	}

	public int getInt33_32690() {
		return 0;
	}

	public int getInt34_48541() {
		return 0;
	}

	public int getInt35_13146() {
		return 0;
	}

	public int getInt36_55110() {
		return 0;
	}

	public int getInt37_58958() {
		return 0;
	}

	public int getInt38_10113() {
		return 0;
	}

	public int getInt39_76964() {
		return 0;
	}

	public int getInt40_59075() {
		return 0;
	}

	public int getInt41_41814() {
		return 0;
	}

	public int getInt42_59967() {
		return 0;
	}

	public int getInt43_22983() {
		return 0;
	}

	public int getInt44_93626() {
		return 0;
	}

	public int getInt45_9834() {
		return 0;
	}

	public int getInt46_73580() {
		return 0;
	}

	public int getInt47_62684() {
		return 0;
	}

	public int getInt48_24066() {
		return 0;
	}

	public void doSth22_96904()
	{
		{
			int a = 75;
		}
	}

	public void doSth23_78672()
	{
		{
			int a = 12;
		}
	}

	public void doSth24_15514()
	{
		{
			int a = 16;
		}
	}

	public void doSth25_53635()
	{
		{
			int a = 78;
		}
	}

	public void doSth26_19436()
	{
		{
			int a = 98;
		}
	}

	public void doSth27_22398()
	{
		{
			int a = 56;
		}
	}

	public void doSth28_67835()
	{
		{
			int a = 80;
		}
	}

	public void doSth29_51224()
	{
		{
			int a = 36;
		}
	}

	public void doSth30_98744()
	{
		{
			int a = 42;
		}
	}

	public void doSth31_55072()
	{
		{
			int a = 63;
		}
	}

	public void doSth32_99581()
	{
		{
			int a = 34;
		}
	}

	public void doSth33_79994()
	{
		{
			int a = 6;
		}
	}

	public void doSth34_92249()
	{
		{
			int a = 63;
		}
	}

	public void doSth35_87256()
	{
		{
			int a = 51;
		}
	}

	public void doSth36_76437()
	{
		{
			int a = 8;
		}
	}

	public void doSth37_97229()
	{
		{
			int a = 33;
		}
	}

	public void doSth38_34489()
	{
		{
			int a = 70;
		}
	}

	public void doSth39_87343()
	{
		{
			int a = 59;
		}
	}

	public void doSth40_93501()
	{
		{
			int a = 5;
		}
	}

	public void doSth41_38668()
	{
		{
			int a = 54;
		}
	}

	public void doSth42_70292()
	{
		{
			int a = 26;
		}
	}

	public void doSth43_53011()
	{
		{
			int a = 17;
		}
	}

	public void doSth44_43698()
	{
		{
			int a = 0;
		}
	}
}
