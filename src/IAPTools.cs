/*
 * Runs the purchase flow for paid items. buyItem sets up the sales channel once, marks a purchase
 * as pending, shows the buying panel and hands the pay code for the given index to BuyTools. The
 * result string comes back to OnBillingResult, which hides the panel, clears the pending flag and
 * branches on its first field. If no reply arrives within 25 seconds, Update fails the purchase
 * locally. The purchase state lives in static fields that the shop panel also reads, and Start
 * sets the global volume from IsMusicEnabled.
 */
using UnityEngine;
using CMJLGame;


public class IAPTools : MonoBehaviour {

	/// <summary>
    /// 渠道ID
    /// </summary>
    public const byte QD_MM = 0;
	public const byte QD_HUAWEI = 1;
    public const byte QD_BAIDU = 2;
    public const byte QD_QIHU360 = 3;
    public const byte QD_TELCOM = 4;
    public const byte QD_UNICOM = 5;
    public const byte QD_DADOU = 6;

    public const byte MM_COIN1 = 0;
    public const byte MM_COIN2 = 1;

    public const byte HUAWEI_COIN1 = 0;
    public const byte HUAWEI_COIN2 = 1;


    /// <summary>
    /// Assigned in Start, so it is null until this component has started.
    /// </summary>
    public static IAPTools instance;

    /// <summary>
    /// Chooses the branch in initSellChannel and buyItem; an unassigned static byte starts at 0,
    /// which is QD_MM.
    /// </summary>
    public static byte quDaoID;
	/// <summary>
	/// The 0-based pay-code index of the purchase in flight, used in log lines and passed to
	/// total_all on success.
	/// </summary>
	public static int nowBuyItemOrder;
	/// <summary>
	/// While true, buyItem returns at once and the shop buttons refuse to act; it is cleared by
	/// OnBillingResult or by the timeout.
	/// </summary>
	public static bool isNowBuying;
	/// <summary>
	/// Makes the channel setup run only the first time, because static values survive scene loads.
	/// </summary>
	public static bool isInitSellChannel;
	/// <summary>
	/// False while a purchase waits for its result; the timeout in Update fires only while this is
	/// false.
	/// </summary>
	public static bool isReceiveCallBack;
	public static bool isBuySuccessful;

	
	/// <summary>
	/// Start sets up the channel only while this is true; when it is false, Panel_shop credits coin
	/// packs directly without billing.
	/// </summary>
	public static bool isNoIAPVersion = true;
    public static bool isCanPlaySound = true;

    /// <summary>
    /// Pay codes indexed by the 0-based order passed to buyItem and trimmed before use; the
    /// QD_DADOU channel also reads MM_PayCode.
    /// </summary>
    public string[] MM_PayCode;
	public string[] HUAWEI_PayCode;

	/// <summary>
	/// Public, so values set in the Inspector replace these defaults; both are trimmed before
	/// initMMIAP gets them.
	/// </summary>
	public string appMMID = "YOUR_MM_APP_ID";
	public string appMMKey = "YOUR_MM_APP_KEY";
	
	/// <summary>
	/// The Time.time at which buyItem sent the current request; Update measures the timeout from
	/// it.
	/// </summary>
	private float startBuyTime;
	private float initTime;
	private float lastCheckGCTime;	


	/// <summary>
	/// Order matters: MM setup turns the volume fully on, then CheckGameBackgroundMusic runs after
	/// it and has the final say on the volume.
	/// </summary>
	void Start () {
        instance = this;

		if(isNoIAPVersion == true){
			initSellChannel();
		}
		CheckGameBackgroundMusic();

		
		initTime = Time.time;
		
		// Keeps this object and its purchase timer alive across scene loads.
		DontDestroyOnLoad(gameObject);
		

	}
	
	void Update () {
		
		// Timeout check. Example: buyItem at t=100 with no reply, and the first frame where t>=125
		// resets the flags and hides the panel. Time.time is scaled, so a lower timeScale
		// stretches the wait. OnBillingResult does not check these flags, so a reply arriving
		// later is still acted on.
		if(isNowBuying && !isReceiveCallBack && Time.time - startBuyTime >= 25f){
            isReceiveCallBack = true;
            isBuySuccessful = false;

            isNowBuying = false;
            doBuyFailed();

            total_all.instance.hide_Panel_buying();
		}

		
	}

    public void doBuySuccessful()
    {
        // nowBuyItemOrder is the 0-based index that was given to buyItem.
        total_all.instance.handle_total_success(nowBuyItemOrder);
    }

    public void doBuyFailed()
    {

    }

    /// <summary>
    /// 初始化计费渠道
    /// </summary>
    public void initSellChannel()
    {
        // The flag is set before the switch, so if initMMIAP throws, the setup is not tried again.
        if (isInitSellChannel)
        {
            return;
        }
        isInitSellChannel = true;

        // Only QD_MM does native setup. QD_HUAWEI and the default case only log, and the other
        // channels do nothing.
        switch (quDaoID)
        {
		case QD_MM:
			print("init mm channel");
            BuyTools.Instance.initMMIAP(appMMID.Trim(), appMMKey.Trim());
			handle_Sure_music_on();
			break;
		case QD_HUAWEI:
			print("init huawei channel");
            break;
        case QD_BAIDU:
            break;
        case QD_QIHU360:
            break;
        case QD_TELCOM:
            break;
        case QD_UNICOM:
            break;
        case QD_DADOU:
            break;
        default:
            print("init mm channel");
            break;
        }
    }

    /// <summary>
    /// buyItem names this method as its callback. Only the first comma-separated field is read, and
    /// it must be exactly "1" to succeed: for example, "1,abc" succeeds while "0" or an empty
    /// string fails. The panel and the pending flag are cleared before branching, so the shop can
    /// be used again either way.
    /// </summary>
    public void OnBillingResult(string message){
        total_all.instance.hide_Panel_buying();

		string[] messages = message.Split(',');
		isNowBuying = false;
        isReceiveCallBack = true;

		print("message " + message);
		if(messages[0].Equals("1")){
			print("buy " + nowBuyItemOrder + " successful");
			isBuySuccessful = true;
			doBuySuccessful();
		}else{
			print("buy " + nowBuyItemOrder + " failed");
			isBuySuccessful = false;
			doBuyFailed();
		}
    }

	private void OnBillingResult_old(string result){
		
        total_all.instance.hide_Panel_buying();

		isNowBuying = false;
        isReceiveCallBack = true;
		
        Debug.Log("BillingResult=" + result);
	     
        string str = result;
	        string[] tmp = str.Split(new char[] { '|' });
	        string returnCode = tmp[1];

	        if ("1" == returnCode)
			{
				print("buy " + nowBuyItemOrder + " successful");
				isBuySuccessful = true;

				
				doBuySuccessful();
			}else{
				print("buy " + nowBuyItemOrder + " failed");
				isBuySuccessful = false;
				
				
				doBuyFailed();
			}

	    }
    /// <summary>
    /// 购买道具（对接支付）
    /// </summary>
    public void buyItem(int iapOrder)
    {
        
		//初始化计费渠道
		initSellChannel();
		
        //是否正在购买中
        if (isNowBuying)
        {
            return;
        }
        // initSellChannel runs before this guard, so the channel is ready even when the tap is
        // ignored; setting the flag here makes repeat taps do nothing until the purchase ends.
        isNowBuying = true;
		
		nowBuyItemOrder = iapOrder;
		// Clearing isReceiveCallBack and recording startBuyTime start the 25-second timeout in
		// Update.
		isReceiveCallBack = false;
		
		startBuyTime = Time.time;


        total_all.instance.show_Panel_buying();

        
        switch (quDaoID)
        {
                
            case QD_MM:
                // iapOrder indexes the array directly, so the shop's pack 1 arrives here as 0. An
                // index past the end throws after isNowBuying is set, and then only the timeout
                // clears it.
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(),1, "IAPObj", "OnBillingResult");
                break;
			case QD_HUAWEI:
           		BuyTools.Instance.DoMMBilling(HUAWEI_PayCode[iapOrder].Trim(),1, "IAPObj", "OnBillingResult");
                break;
            case QD_BAIDU:
                
                break;
            case QD_QIHU360:
               
                break;
            case QD_TELCOM:
               
                break;
            case QD_UNICOM:
               
                break;
            case QD_DADOU:
                // QD_DADOU reuses the MM pay codes.
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(), 1, "IAPObj", "OnBillingResult");
                break;
            default:
                // Unknown channel ids send nothing and clear the pending flag at once.
                isNowBuying = false;
                break;
        }
    }


	/// <summary>
    /// 购买多个计费点
    /// </summary>
    public void buyItem(byte iapOrder, int itemNum)
    {
        //初始化计费渠道
		initSellChannel();
		
		//是否正在购买中
        if (isNowBuying)
        {
            return;
        }
        // Same steps as buyItem(int), except that itemNum is passed on and show_Panel_buying is
        // not called; OnBillingResult and the timeout still hide the panel.
        isNowBuying = true;
		
		nowBuyItemOrder = iapOrder;
		isReceiveCallBack = false;
		
		startBuyTime = Time.time;

        
        switch (quDaoID)
        {
                
            case QD_MM:
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(),
					itemNum, "IAPObj", "OnBillingResult");
                break;
			case QD_HUAWEI:
				BuyTools.Instance.DoMMBilling(HUAWEI_PayCode[iapOrder].Trim(),itemNum, "IAPObj", "OnBillingResult");
                break;
            case QD_BAIDU:
                
                break;
            case QD_QIHU360:
               
                break;
            case QD_TELCOM:
               
                break;
            case QD_UNICOM:
               
                break;
            case QD_DADOU:
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(), itemNum, "IAPObj", "OnBillingResult");
                break;
            default:
                isNowBuying = false;
                break;
        }
    }

    /// <summary>
    /// Static, so it can be called without an instance. Music enabled gives volume 1 and
    /// sound_Volume_type 4; disabled gives volume 0 and sound_Volume_type 1.
    /// </summary>
    public static void CheckGameBackgroundMusic()
    {
        if (CmBillingAndroid.Instance.IsMusicEnabled())
        {
            Debug.Log("IsMusicEnabled=true");

			AudioListener.volume = 1f;
            isCanPlaySound = true;
			total_all.sound_Volume_type = 4;
        }
        else
        {
            Debug.Log("IsMusicEnabled=false");
			
			AudioListener.volume = 0f;
            isCanPlaySound = false;
			total_all.sound_Volume_type = 1;
        }
    }

    /// <summary>
    /// Turns sound on no matter what; Start's later CheckGameBackgroundMusic call can turn it off
    /// again.
    /// </summary>
    private void handle_Sure_music_on()
    {
        AudioListener.volume = 1f;
        isCanPlaySound = true;
		total_all.sound_Volume_type = 4;
    }
}
