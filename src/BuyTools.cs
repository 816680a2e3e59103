/*
 * Forwards billing calls from Unity to the running Android activity. Each public method fetches
 * UnityPlayer's currentActivity through JNI and calls a Java method on it by name, passing its
 * arguments through unchanged. Nothing is cached, so every call repeats the lookup. No result
 * comes back here: the Java side is given a GameObject name and method name that receive the
 * outcome.
 */
using UnityEngine;

public class BuyTools{
  
    /// <summary>
    /// Built on the first read of Instance, and null until then; every later read returns the same
    /// object.
    /// </summary>
    private static BuyTools _instance;
    
    public static BuyTools Instance
    {
        get {
		    if (_instance == null) 
		    {
			    _instance = new BuyTools();
		    }
		
			return _instance;
		}

    }

    /// <summary>
    /// 初始化咪咪支付框架
    /// </summary>
    /// <param name="appID">该游戏在MM基地注册的APPID，长度12位</param>
    /// <param name="appKEY">该游戏在MM基地注册的APPKEY，长度16位</param>
    public void initMMIAP(string appID, string appKEY){


      // The using blocks dispose the JNI handles to UnityPlayer and its activity when the call
      // returns.
      using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
      {
	    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
	    {
            // The keys are passed as given; no length check is made here, despite the sizes
            // documented above.
            jo.Call("initMMIAP", appID, appKEY);
	    }
      }


    }
    
    /// <summary>
    /// 开始短代计费
    /// </summary>
    /// <param name="payCode">MM基地上的计费点Code，长度为11位</param>
    /// <param name="gameObject">用户收到移动MM基地消息后的Unity3D 接受消息的对象名</param>
    /// <param name="runtimeScriptMethod">用户收到移动MM基地消息后的Unity3D接受消息的方法</param>
    public void DoMMBilling(string payCode, string gameObject, string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The Java side tells the overloads apart only by argument types: three strings
                // here, and string, int, string, string below.
                jo.Call("DoMMBilling", payCode, gameObject, runtimeScriptMethod);
            }
        }

    }

    /// <summary>
    /// 开始短代计费(多个计费点的情况下使用)
    /// </summary>
    /// <param name="payCode">MM基地上的计费点Code，长度为11位</param>
    /// <param name="itemNum">购买计费点的数量</param>
    /// <param name="gameObject">用户收到移动MM基地消息后的Unity3D 接受消息的对象名</param>
    /// <param name="runtimeScriptMethod">用户收到移动MM基地消息后的Unity3D接受消息的方法</param>
    public void DoMMBilling(string payCode, int itemNum, string gameObject, string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Both IAPTools.buyItem overloads use this one; single purchases pass a count of
                // 1.
                jo.Call("DoMMBilling", payCode, itemNum, gameObject, runtimeScriptMethod);
            }
        }

    }

    /// <summary>
    /// 发送短信
    /// </summary>
    /// <param name="CPID"></param>
    /// <param name="CPServiceID"></param>
    /// <param name="ConsumeCode"></param>
    /// <param name="destinationAddress"></param>
    /// <param name="CPParam"></param>
    public void sendSmsAndroid(string CPID, string CPServiceID, string ConsumeCode, string destinationAddress, string CPParam)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // All five strings go to the activity method named DoMMBilling, a five-string
                // signature distinct from both overloads above.
                jo.Call("DoMMBilling", CPID, CPServiceID, ConsumeCode, destinationAddress, CPParam);
            }
        }

    }

}
