// Stand-in for Unity's Android Java bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNI) and for the Java classes
// the game names behind it: Unity's player activity, the Google Play billing connector, Fortumo's SDK and the SMS helper.
// Every payment is declined: no status is Billed, the purchase history is empty, no SMS is sent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		const string ACTIVITY = "com.unity3d.player.UnityPlayerActivity";
		static AndroidJavaObject activity;	// UnityPlayer.currentActivity
		readonly string className;
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Dispose()
		{
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return As<T>(Invoke(methodName, args));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return As<T>(Invoke(methodName, args));
		}

		public T Get<T>(string fieldName)
		{
			object value;
			fields.TryGetValue(fieldName, out value);
			return As<T>(value);
		}

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
			{
				if (activity == null)
					activity = new AndroidJavaObject(ACTIVITY);
				return As<T>(activity);
			}
			return Get<T>(fieldName);
		}

		static T As<T>(object value)
		{
			return value is T ? (T)value : default(T);
		}

		object Invoke(string method, object[] args)
		{
			string call = className + "." + method;
			Debug.Log("Java: " + call + "(" + (args == null ? string.Empty : string.Join(", ", args)) + ")");
			switch (call)
			{
			case "com.jalsavan.billing.BillingConnector.StartBillingActivity":
				// The store page opens and the player leaves it without paying: nothing comes back.
				BillingStandIn.Request("GooglePlay store");
				return null;
			case ACTIVITY + ".MakePayment":
				// Fortumo's payment dialog, declined: no payment broadcast follows.
				BillingStandIn.Request("Fortumo " + args[6]);
				return null;
			case ACTIVITY + ".QueryPaymentResponse":
				// The message was not billed; the answer goes to the proxy as the Java side's UnitySendMessage would.
				fields["response2BillingStatus"] = (int)mp.MessageStatus.Failed;
				fields["response2MessageId"] = Convert.ToInt64(args[0]);
				GameObject proxy = GameObject.Find("Fortumo Instance");
				if (proxy != null)
					proxy.SendMessage("NotifyResponse2Ready", string.Empty);
				return null;
			case ACTIVITY + ".getPurchaseHistoryIds":
				return string.Empty;
			case "com.fortumo.android.Fortumo.getNonConsumablePaymentStatus":
				return (int)mp.MessageStatus.NotSent;
			case "com.fortumo.android.Fortumo.isSupportedOperator":
				return false;
			case "eu.jalsavan.fortumosms.Fortumo.SendSMS":
				BillingStandIn.Request("SMS " + args[0] + " " + args[1]);
				return "false";
			case "eu.jalsavan.fortumosms.Fortumo.GsmCountry":
			case "eu.jalsavan.fortumosms.Fortumo.GsmOperatorName":
				return string.Empty;	// no SIM in the stand-in device
			}
			return null;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread()
		{
			return 0;
		}
	}
}
