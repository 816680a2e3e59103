// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject and, behind UnityPlayer.currentActivity, the
// game's Android activity with the MM billing SDK: it records the set-up and answers every payment a frame
// later as unpaid ("0,<payCode>") to the named object's method; only a test's own AnswerNextPaymentPaid()
// makes the next answer paid ("1,<payCode>"). Any other Java call is recorded.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		static bool nextPaymentPaid;

		internal readonly string className;

		internal AndroidJavaObject(string className)
		{
			this.className = className;
		}

		/// <summary>Test hook: the next billing answer says paid ("1,<payCode>").</summary>
		public static void AnswerNextPaymentPaid()
		{
			nextPaymentPaid = true;
		}

		internal static void Reset()
		{
			nextPaymentPaid = false;
		}

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("currentActivity");
			EngineHost.Note("java " + className + "." + fieldName);
			return default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			if (className == "currentActivity" && methodName == "initMMIAP" && args.Length == 2)
			{
				EngineHost.Note("billing init " + args[0] + " " + args[1]);
			}
			else if (className == "currentActivity" && methodName == "DoMMBilling" && (args.Length == 3 || args.Length == 4))
			{
				// (payCode, objectName, method) or (payCode, count, objectName, method)
				string payCode = (string)args[0];
				string objectName = (string)args[args.Length - 2];
				string method = (string)args[args.Length - 1];
				string answer = (nextPaymentPaid ? "1," : "0,") + payCode;
				nextPaymentPaid = false;
				EngineHost.Note("billing " + payCode + " x" + (args.Length == 4 ? args[1] : 1));
				EngineHost.Later(delegate
				{
					GameObject target = EngineHost.Find(objectName);
					if (target == null)
						EngineHost.Note("billing answer " + answer + " lost: no object " + objectName);
					else
						EngineHost.Send(target, method, answer);
				});
			}
			else
			{
				EngineHost.Note("java " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
			}
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
