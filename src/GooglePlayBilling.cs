/*
 * Wraps a static native billing connector class: StartActivity hands it the current Unity
 * activity, and Dispose releases the Java class reference.
 */
using UnityEngine;

public class GooglePlayBilling
{
	AndroidJavaClass cls_TheActivity = new AndroidJavaClass ("com.jalsavan.billing.BillingConnector");
	
	public void StartActivity() 
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				cls_TheActivity.CallStatic("StartBillingActivity", jo);
			}
		}
	}

	public void Dispose()
	{
		if (cls_TheActivity != null) 
		{
			cls_TheActivity.Dispose();
		}
	}
}
