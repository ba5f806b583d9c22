// Stand-in for Fortumo's older Unity API (namespace mp: MpUtils, PaymentRequest, PaymentResponse, MessageStatus):
// a payment request is declined, no payment broadcast ever arrives, a queried message is not billed.
using System;
using UnityEngine;

namespace mp
{
	// Fortumo's Android message status constants.
	public enum MessageStatus { NotSent = 0, Pending = 1, Billed = 2, Failed = 3 }

	public class PaymentRequest
	{
		public bool? consumable;
		public string displayString;
		public string productName;
		public string serviceId;
		public string appSecret;
	}

	public class PaymentResponse
	{
		public MessageStatus billingStatus;
		public string creditAmount;
		public long messageId;
		public string productName;
		public string serviceId;
	}

	public static class MpUtils
	{
		public static void EnablePaymentBroadcast(string permission)
		{
			Debug.Log("MpUtils.EnablePaymentBroadcast " + permission);
		}

		public static void SetLoggingEnabled(bool enabled)
		{
		}

		public static void MakePayment(PaymentRequest request)
		{
			BillingStandIn.Request("Fortumo " + request.productName);
		}

		public static long PullBroadcastMessageId()
		{
			return -1;
		}

		public static void QueryPaymentResponse(long messageId, Action<PaymentResponse> callback)
		{
			if (callback != null)
				callback(new PaymentResponse { billingStatus = MessageStatus.Failed, messageId = messageId });
		}
	}
}
