// Stand-in bookkeeping of the billing services (Google Play billing activity, Fortumo in-app and premium SMS):
// every purchase request is noted and answered unpaid; nothing here can grant a purchase.
using System.Collections.Generic;
using UnityEngine;

public static class BillingStandIn
{
	// What the game asked to buy, in order, e.g. "GooglePlay store", "Fortumo girl", "SMS 1234 KEYWORD ...".
	public static readonly List<string> purchaseRequests = new List<string>();

	public static void Reset()
	{
		purchaseRequests.Clear();
	}

	internal static void Request(string what)
	{
		purchaseRequests.Add(what);
		Debug.Log("Billing request (answered unpaid): " + what);
	}
}
