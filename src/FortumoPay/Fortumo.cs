/*
 * Provides the public payment API and its request and response types. On the Android runtime each
 * Fortumo method forwards to FortumoInternalProxy. Elsewhere each returns a fixed result without
 * native calls: no effect, Billed status, a supported operator, id -1, an immediate null response
 * or an empty history list. Callers therefore see different behaviour off device, for example when
 * a purchase appears already owned.
 */
using System;
using UnityEngine;

namespace FortumoPay
{
    /// <summary>
    /// Nullable fields keep unset apart from set; MakePaymentCoroutine converts them to defaults
    /// plus a null-marker string.
    /// </summary>
    public class PaymentRequest
    {
        public bool? consumable;
        public double? creditsMultiplier;
        public string displayString;
        public int? iconAndroidResourceId;
        public string priceAmount;
        public string priceCurrency;
        public string productName;
        public string serviceId;
        public string appSecret;
        /// <summary>
        /// Lists only the set fields and shows that a secret exists, never its value. For a
        /// consumable request for gems this gives "PaymentRequest[ consumable productName:gems]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("PaymentRequest[{0}{1}{2}{3}{4}{5}{6}{7}{8}]",
                    consumable == true ? " consumable" : string.Empty,
                    creditsMultiplier != null ? " creditsMultiplier:" + creditsMultiplier : string.Empty,
                    displayString != null ? " displayString:" + displayString : string.Empty,
                    iconAndroidResourceId != null ? " iconAndroidResourceId:" + iconAndroidResourceId : string.Empty,
                    productName != null ? " productName:" + productName : string.Empty,
                    priceAmount != null ? " priceAmount:" + priceAmount : string.Empty,
                    priceCurrency != null ? " priceCurrency:" + priceCurrency : string.Empty,
                    serviceId != null ? " serviceId:" + serviceId : string.Empty,
                    appSecret != null ? " secret_is_used" : string.Empty);
        }
    }

    /// <summary>
    /// The proxy's Notify methods fill this object field by field from the activity.
    /// </summary>
    public class PaymentResponse
    {
        public MessageStatus billingStatus;
        public string creditAmount;
        public string creditName;
        public long messageId;
        public string paymentCode;
        public string priceAmount;
        public string priceCurrency;
        public string productName;
        public string serviceId;
        public string userId;
        /// <summary>
        /// int.Parse throws on null or non-integer text: "12" gives 12, but "12.5" throws.
        /// </summary>
        public int creditAmountAsInt {
            get {
                return int.Parse(creditAmount);
            }
        }
        public override string ToString ()
        {
            return string.Format ("PaymentResponse[billingStatus:{0} creditAmount:{1} creditName:{2} messageId:{3} paymentCode:{4} priceAmount:{5} priceCurrency:{6} productName:{7} serviceId:{8} userId:{9}]", billingStatus, creditAmount, creditName, messageId, paymentCode, priceAmount, priceCurrency, productName, serviceId, userId);
        }
    }

    public class Fortumo
    {
        public static void EnablePaymentBroadcast(string permission)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                FortumoInternalProxy.EnablePaymentBroadcast(permission);
            }
        }

        public static FortumoPay.MessageStatus GetNonConsumablePaymentStatus(string serviceId, string appSecret, string productName)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return FortumoInternalProxy.GetNonConsumablePaymentStatus(serviceId, appSecret, productName);
            }
            else
            {
                // Off Android every non-consumable counts as bought.
                return MessageStatus.Billed;
            }
        }

        public static void QueryPaymentResponse(long messageId, Action<PaymentResponse> callback)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                FortumoInternalProxy.instance.QueryPaymentResponse(messageId, callback);
            }
            else
            {
                // Callbacks must handle null, since off Android they run at once with it.
                callback(null);
            }
        }

        public static void QueryPurchaseHistory(string serviceId, string appSecret, Action<System.Collections.Generic.List<PaymentResponse>> callback)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                FortumoInternalProxy.instance.QueryPurchaseHistory(serviceId, appSecret, callback);
            }
            else
            {
                callback(new System.Collections.Generic.List<PaymentResponse>());
            }
        }

        public static bool IsSupportedOperator(string serviceId, string appSecret)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return FortumoInternalProxy.IsSupportedOperator(serviceId, appSecret);
            }
            else
            {
                return true;
            }
        }

        public static void SetLoggingEnabled(bool loggingEnabled)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                FortumoInternalProxy.SetLoggingEnabled(loggingEnabled);
            }
        }

        public static void MakePayment(PaymentRequest request)
        {
            // Off Android the request is ignored and nothing is reported back.
            if (Application.platform == RuntimePlatform.Android)
            {
                FortumoInternalProxy.instance.MakePayment(request);
            }
        }

        public static Int64 PullBroadcastMessageId()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return FortumoInternalProxy.PullBroadcastMessageId();
            }
            else
            {
                return -1;
            }
        }
    }
}
