/*
 * Main menu panel that sends each menu button to another screen or action. Start stores the
 * component in the static instance field, so other code can reach it without searching the scene.
 * Each private btn_ method forwards to a handle_for_ method or does its one action directly. Start
 * game, shop and setup hide this panel and bring up another one through references set in the
 * Inspector, while more games and quit leave the panel as it is. The numbered getters return null
 * or zero, and the numbered void methods are empty.
 */
using UnityEngine;
using CMJLGame;

/// <summary>
/// Leaves the menu with SetActive(false) on its own object, so coming back to it needs another
/// script to call contrl_show_on_enter on this component.
/// </summary>
public class Panel_mainScreen : MonoBehaviour {
    /// <summary>
    /// Holds the last Panel_mainScreen whose Start has run, and stays null until then because it is
    /// set in Start rather than Awake. Code that reads it in its own Awake, or while this object
    /// has never been enabled, gets null; if two main screens exist, the later Start overwrites the
    /// earlier one.
    /// </summary>
    public static Panel_mainScreen instance;

	// Use this for initialization
	void Start () {	
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Reactivates the menu together with all its children, turning back on any child that had been
	/// switched off on its own.
	/// </summary>
	public void contrl_show_on_enter(){
		gameObject.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Set in the Inspector. Starting a game calls into it only after the menu is already turned
	/// off, so if it is left empty the call throws with the menu hidden.
	/// </summary>
	public Panel_loading Panel_loading_script;
	/// <summary>
	/// Private and not called anywhere in this class; it forwards to handle_for_btn_startGame,
	/// which does the actual steps.
	/// </summary>
	void btn_startGame(){
        handle_for_btn_startGame();
    }

    /// <summary>
    /// Passes 0 to LocationMenuController.RunLocation_02 first, then hides the menu, and only then
    /// shows the loading panel, so the loading panel is the last thing switched on.
    /// </summary>
    void handle_for_btn_startGame()
    {
        LocationMenuController.RunLocation_02(0);
        gameObject.SetActive(false);
        Panel_loading_script.contrl_show_on_enter();
    }
	
	/// <summary>
	/// The shop's root object, which must carry a Panel_shop component for the shop button to work.
	/// </summary>
	public GameObject Panel_shop_obj;
	void btn_shop(){
        handle_for_btn_shop();
	}
	
    /// <summary>
    /// Turns on the shop object before calling its Panel_shop show method, and hides the menu last.
    /// If GetComponent finds no Panel_shop it returns null and the call throws, which leaves the
    /// menu visible with the shop object already on.
    /// </summary>
    void handle_for_btn_shop()
    {
        Panel_shop_obj.SetActive(true);
        Panel_shop_obj.GetComponent<Panel_shop>().contrl_show_on_enter();
        gameObject.SetActive(false);
    }
	
	//游戏设置
	public Panel_setup Panel_setup_script;
	void btn_setup(){
        handle_for_btn_setup();
	}

    /// <summary>
    /// Hides the menu before showing settings, the reverse of the shop's order. The argument 1 is
    /// interpreted by Panel_setup, so changing it changes behaviour there, not here.
    /// </summary>
    void handle_for_btn_setup()
    {
        gameObject.SetActive(false);
        Panel_setup_script.contrl_show_on_enter(1);
    }
	
	/// <summary>
	/// Calls CmBillingAndroid.Instance.ShowMoreGames without touching any panel, so the menu stays
	/// active while that runs.
	/// </summary>
	void btn_moregame(){
		CmBillingAndroid.Instance.ShowMoreGames();
	}
	
	/// <summary>
	/// Application.Quit closes a built player but is ignored when running in the Unity Editor, so
	/// this button does nothing there.
	/// </summary>
	void btn_quit(){
		Application.Quit();	
	}
	
	/// <summary>
	/// Returns null on every call, so a caller using the result as text must handle null first.
	/// </summary>
	public string getStr0_4242()
	{
		return null;
	}
	
	public string getStr1_71165()
	{
		return null;
	}
	
	public string getStr2_45402()
	{
		return null;
	}
	
	public string getStr3_89640()
	{
		return null;
	}
	
	public string getStr4_77921()
	{
		return null;
	}
	
	public string getStr5_71954()
	{
		return null;
	}
	
	public string getStr6_22550()
	{
		return null;
	}
	
	public string getStr7_49446()
	{
		return null;
	}
	
	public string getStr8_42241()
	{
		return null;
	}
	
	public string getStr9_30421()
	{
		return null;
	}
	
	public string getStr10_87999()
	{
		return null;
	}
	
	public string getStr11_22270()
	{
		return null;
	}
	
	public string getStr12_7910()
	{
		return null;
	}
	
	public string getStr13_65653()
	{
		return null;
	}
	
	public string getStr14_57109()
	{
		return null;
	}
	
	public string getStr15_20100()
	{
		return null;
	}
	
	public string getStr16_56986()
	{
		return null;
	}
	
	public string getStr17_18553()
	{
		return null;
	}
	
	public string getStr18_11569()
	{
		return null;
	}
	
	public string getStr19_96692()
	{
		return null;
	}
	
	public string getStr20_76504()
	{
		return null;
	}
	
	public string getStr21_35185()
	{
		return null;
	}
	
	public string getStr22_17822()
	{
		return null;
	}
	
	public string getStr23_37377()
	{
		return null;
	}
	
	public string getStr24_34269()
	{
		return null;
	}
	
	public string getStr25_38217()
	{
		return null;
	}
	
	public string getStr26_75935()
	{
		return null;
	}
	
	public string getStr27_11094()
	{
		return null;
	}
	
	public string getStr28_25544()
	{
		return null;
	}
	
	public string getStr29_49426()
	{
		return null;
	}
	
	public string getStr30_77032()
	{
		return null;
	}
	
	public string getStr31_98485()
	{
		return null;
	}
	
	public string getStr32_35721()
	{
		return null;
	}
	
	public string getStr33_98265()
	{
		return null;
	}
	
	public string getStr34_93856()
	{
		return null;
	}
	
	public string getStr35_77908()
	{
		return null;
	}
	
	public string getStr36_83227()
	{
		return null;
	}
	
	public string getStr37_44867()
	{
		return null;
	}
	
	public string getStr38_19372()
	{
		return null;
	}
	
	public string getStr39_67901()
	{
		return null;
	}
	
	public string getStr40_52301()
	{
		return null;
	}
	
	public string getStr41_7557()
	{
		return null;
	}
	
	public string getStr42_3880()
	{
		return null;
	}
	
	public string getStr43_30110()
	{
		return null;
	}
	
	public string getStr44_8383()
	{
		return null;
	}
	
	public string getStr45_20176()
	{
		return null;
	}
	
	public string getStr46_36762()
	{
		return null;
	}
	
	public string getStr47_92697()
	{
		return null;
	}
	
	public string getStr48_12305()
	{
		return null;
	}
	
	public string getStr49_98053()
	{
		return null;
	}
	
	public string getStr50_65725()
	{
		return null;
	}
	
	public string getStr51_45493()
	{
		return null;
	}
	
	public string getStr52_65230()
	{
		return null;
	}
	
	public string getStr53_19520()
	{
		return null;
	}
	
	public string getStr54_22378()
	{
		return null;
	}
	
	public string getStr55_69056()
	{
		return null;
	}
	
	public string getStr56_53343()
	{
		return null;
	}
	
	public string getStr57_8025()
	{
		return null;
	}
	
	public string getStr58_55371()
	{
		return null;
	}
	
	public string getStr59_39704()
	{
		return null;
	}
	
	public string getStr60_96019()
	{
		return null;
	}
	
	public string getStr61_11455()
	{
		return null;
	}
	
	public string getStr62_23901()
	{
		return null;
	}
	
	public string getStr63_92815()
	{
		return null;
	}
	
	public string getStr64_53389()
	{
		return null;
	}
	
	public string getStr65_89513()
	{
		return null;
	}
	
	public string getStr66_86548()
	{
		return null;
	}
	
	public string getStr67_9645()
	{
		return null;
	}
	
	public string getStr68_71796()
	{
		return null;
	}
	
	public string getStr69_79201()
	{
		return null;
	}
	
	public string getStr70_36873()
	{
		return null;
	}
	
	public string getStr71_12119()
	{
		return null;
	}
	
	public string getStr72_99180()
	{
		return null;
	}
	
	public string getStr73_43668()
	{
		return null;
	}
	
	public string getStr74_44391()
	{
		return null;
	}
	
	public string getStr75_68946()
	{
		return null;
	}
	
	public string getStr76_31304()
	{
		return null;
	}
	
	public string getStr77_87712()
	{
		return null;
	}
	
	public string getStr78_28993()
	{
		return null;
	}
	
	/// <summary>
	/// Returns 0 on every call and reads no field, so it does not reflect the menu's state.
	/// </summary>
	public int getInt0_1454()
	{
		return 0;
	}
	
	public int getInt1_83237()
	{
		return 0;
	}
	
	public int getInt2_98789()
	{
		return 0;
	}
	
	public int getInt3_27490()
	{
		return 0;
	}
	
	public int getInt4_83700()
	{
		return 0;
	}
	
	public int getInt5_31538()
	{
		return 0;
	}
	
	public int getInt6_33255()
	{
		return 0;
	}
	
	public int getInt7_16200()
	{
		return 0;
	}
	
	public int getInt8_75886()
	{
		return 0;
	}
	
	public int getInt9_24800()
	{
		return 0;
	}
	
	public int getInt10_24565()
	{
		return 0;
	}
	
	public int getInt11_75201()
	{
		return 0;
	}
	
	public int getInt12_89495()
	{
		return 0;
	}
	
	public int getInt13_79668()
	{
		return 0;
	}
	
	public int getInt14_71881()
	{
		return 0;
	}
	
	public int getInt15_40845()
	{
		return 0;
	}
	
	public int getInt16_83656()
	{
		return 0;
	}
	
	public int getInt17_11065()
	{
		return 0;
	}
	
	public int getInt18_76721()
	{
		return 0;
	}
	
	public int getInt19_18869()
	{
		return 0;
	}
	
	public int getInt20_33627()
	{
		return 0;
	}
	
	public int getInt21_27117()
	{
		return 0;
	}
	
	public int getInt22_20900()
	{
		return 0;
	}
	
	public int getInt23_33103()
	{
		return 0;
	}
	
	public int getInt24_61180()
	{
		return 0;
	}
	
	public int getInt25_53605()
	{
		return 0;
	}
	
	public int getInt26_46312()
	{
		return 0;
	}
	
	public int getInt27_21561()
	{
		return 0;
	}
	
	public int getInt28_75129()
	{
		return 0;
	}
	
	public int getInt29_53432()
	{
		return 0;
	}
	
	public int getInt30_37751()
	{
		return 0;
	}
	
	public int getInt31_65630()
	{
		return 0;
	}
	
	/// <summary>
	/// Empty body; calling it leaves the menu, its panel references and the static instance
	/// unchanged.
	/// </summary>
	public void doSth0_41278()
	{
	}
	
	public void doSth1_12665()
	{
	}
	
	public void doSth2_21850()
	{
	}
	
	public void doSth3_33758()
	{
	}
	
	public void doSth4_61671()
	{
	}
	
	public void doSth5_71786()
	{
	}
	
	public void doSth6_20239()
	{
	}
	
	public void doSth7_80465()
	{
	}
	
	public void doSth8_65685()
	{
	}
	
	public void doSth9_85226()
	{
	}
	
	public void doSth10_22454()
	{
	}
	
	public void doSth11_96170()
	{
	}
	
	public void doSth12_59099()
	{
	}
	
	public void doSth13_1951()
	{
	}
	
	public void doSth14_63279()
	{
	}
	
	public void doSth15_78467()
	{
	}
	
	public void doSth16_26800()
	{
	}
	
	public void doSth17_68141()
	{
	}
	
	public void doSth18_68907()
	{
	}
	
	public void doSth19_50445()
	{
	}
	
	public void doSth20_79019()
	{
	}
	
	public void doSth21_29276()
	{
	}
	
	public void doSth22_95702()
	{
	}
	
	public void doSth23_78094()
	{
	}
	
	public void doSth24_98044()
	{
	}
	
	public void doSth25_47512()
	{
	}
	
	public void doSth26_88432()
	{
	}
	
	public void doSth27_99113()
	{
	}
	
	public void doSth28_69488()
	{
	}
	
	public void doSth29_4294()
	{
	}
	
	public void doSth30_77504()
	{
	}
	
	public void doSth31_57145()
	{
	}
	
	public void doSth32_18045()
	{
	}
	
	public void doSth33_13956()
	{
	}
	
	public void doSth34_56574()
	{
	}
	
	public void doSth35_96217()
	{
	}
	
	public void doSth36_98519()
	{
	}
	
	public void doSth37_82935()
	{
	}
	
	public void doSth38_63297()
	{
	}
	
	public void doSth39_82646()
	{
	}
	
	public void doSth40_90411()
	{
	}
	
	public void doSth41_87003()
	{
	}
	
	public void doSth42_94165()
	{
	}
	
	public void doSth43_37873()
	{
	}
	
	public void doSth44_98923()
	{
	}
	
	public void doSth45_32795()
	{
	}
	
	public void doSth46_24830()
	{
	}
	
	public void doSth47_70311()
	{
	}
	
	public void doSth48_43775()
	{
	}
	
	public void doSth49_21437()
	{
	}
	
	public void doSth50_40048()
	{
	}
	
	public void doSth51_25062()
	{
	}
	
	public void doSth52_95767()
	{
	}
	
	public void doSth53_33055()
	{
	}
	
	public void doSth54_3868()
	{
	}
	
	public void doSth55_60444()
	{
	}
	
	public void doSth56_55309()
	{
	}
	
	public void doSth57_68477()
	{
	}
	
	public void doSth58_72776()
	{
	}
	
	public void doSth59_32372()
	{
	}
	
	public void doSth60_57390()
	{
	}
	
	public void doSth61_52330()
	{
	}
	
	/// <summary>
	/// None of the numbered methods take part in the button flow above, which runs only through the
	/// btn_ and handle_for_ methods.
	/// </summary>
	public void doSth62_8968()
	{
	}
	

	
}
