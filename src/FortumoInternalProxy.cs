/*
 * Bridges the FortumoPay facade to Android. Static members call the native library class or the
 * current Unity activity directly, while MakePayment and the queries run coroutines on one shared
 * instance. Results come back asynchronously: NotifyResponseReady and NotifyResponse2Ready copy
 * the activity's response fields into lastPaymentResponse or lastPaymentResponse2. Waiting
 * coroutines poll those slots each frame, pass the value to their callback and clear it. Each slot
 * holds one response, so overlapping requests of the same kind share it. Pending broadcast ids are
 * kept as a comma list in PlayerPrefs, and PullBroadcastMessageId takes them one at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FortumoPay;

public class FortumoInternalProxy : MonoBehaviour
{
    /// <summary>
    /// Name of the game object created when no instance exists in the scene.
    /// </summary>
    private const String SINGLETON_GAME_OBJECT_NAME = "Fortumo Instance";
    /// <summary>
    /// PlayerPrefs key holding pending broadcast message ids as a comma-separated list.
    /// </summary>
    public const String WALLET_PLAYER_PREFS_KEY = "com.fortumo.unity.prefs";
    private const int QUERY_PURCHASE_HISTORY_TIMEOUT = 15;
    /// <summary>
    /// NotifyResponseReady fills this slot for payments; lastPaymentResponse2 is filled by
    /// NotifyResponse2Ready for queries.
    /// </summary>
    public PaymentResponse lastPaymentResponse;
    public PaymentResponse lastPaymentResponse2;
    private static FortumoInternalProxy _instance;

    public static FortumoInternalProxy instance
    {
        get
        {
            return GetInstance();
        }
    }

    public static void EnablePaymentBroadcast(String permission)
    {
        const String brClassName = "com.fortumo.android.Fortumo";
        AndroidJavaClass brClass = new AndroidJavaClass(brClassName);
        brClass.CallStatic("enablePaymentBroadcast", GetCurrentActivity(), permission);
    }

    public static MessageStatus GetNonConsumablePaymentStatus(string serviceId, string appSecret, string productName)
    {
        const String brClassName = "com.fortumo.android.Fortumo";
        AndroidJavaClass brClass = new AndroidJavaClass(brClassName);
        // The native int is cast straight to MessageStatus, so the enum values must match the
        // native codes.
        return (MessageStatus) brClass.CallStatic<int>("getNonConsumablePaymentStatus", GetCurrentActivity(), serviceId, appSecret, productName);
    }

    public void QueryPaymentResponse(long messageId, Action<PaymentResponse> callback)
    {
        StartCoroutine(QueryPaymentResponseCoroutine(messageId, callback));
    }

    public void QueryPurchaseHistory(string serviceId, string appSecret, Action<List<PaymentResponse>> callback)
    {
        StartCoroutine(QueryPurchaseHistoryCoroutine(serviceId, appSecret, QUERY_PURCHASE_HISTORY_TIMEOUT, callback));
    }

    public static bool IsSupportedOperator(string serviceId, string appSecret) 
    {
        const String brClassName = "com.fortumo.android.Fortumo";
        AndroidJavaClass brClass = new AndroidJavaClass(brClassName);
        return brClass.CallStatic<bool>("isSupportedOperator", GetCurrentActivity(), serviceId, appSecret);
    }

    public static void SetLoggingEnabled(bool loggingEnabled)
    {
        GetCurrentActivity().CallStatic("setLoggingEnabled", loggingEnabled ? "1" : "0");
    }

    public void MakePayment(PaymentRequest request)
    {
        StartCoroutine(MakePaymentCoroutine(request, null));
    }

    /// <summary>
    /// Returns the first entry that parses as a positive id and removes it along with every entry
    /// before it. Example: "abc,0,42,77" returns 42 and leaves "77". "0,x" returns -1 and leaves
    /// the stored value unchanged.
    /// </summary>
    public static Int64 PullBroadcastMessageId()
    {
        var serializedMessageIds = PlayerPrefs.GetString(WALLET_PLAYER_PREFS_KEY);
        var split = serializedMessageIds.Split(',');

        for(int i = 0; i < split.Length; i++) 
        {
            Int64 messageId = -1;

            if(Int64.TryParse(split[i], out messageId) && messageId > 0) 
            {
                PlayerPrefs.SetString(WALLET_PLAYER_PREFS_KEY, i < split.Length - 1 ? string.Join(",", split, i + 1, split.Length - (i + 1)) : string.Empty);
                return messageId;
            }
        }

        return -1;
    }

    private IEnumerator MakePaymentCoroutine(PaymentRequest request, Action<PaymentResponse> callback)
    {
        var FALSE = false;
        GetInstance();

        // Holds one character per nullable field, in argument order: 'n' if the field is null and
        // a space otherwise, which separates real values from the defaults substituted below.
        // Setting only displayString gives "nn nnnnnn".
        char[] isnull = new char[] {
                request.consumable == null ? 'n' : ' ',
                request.creditsMultiplier == null ? 'n' : ' ',
                request.displayString == null ? 'n' : ' ',
                request.iconAndroidResourceId == null ? 'n' : ' ',
                request.priceAmount == null ? 'n' : ' ',
                request.priceCurrency == null ? 'n' : ' ',
                request.productName == null ? 'n' : ' ',
                request.serviceId == null ? 'n' : ' ',
                request.appSecret == null ? 'n' : ' '
                };
        string isNullMarkers = new string(isnull);

        // Cleared first so that a response left from an earlier request is not taken as this
        // one's.
        lastPaymentResponse = null;
        // Nulls become plain defaults for the native call: false, a multiplier of 1, an icon of 0
        // and empty strings.
        GetCurrentActivity().Call("MakePayment",
                request.consumable == true ? true : FALSE,
                request.creditsMultiplier ?? 1,
                request.displayString ?? string.Empty,
                request.iconAndroidResourceId ?? 0,
                request.priceAmount ?? string.Empty,
                request.priceCurrency ?? string.Empty,
                request.productName ?? string.Empty,
                request.serviceId ?? string.Empty,
                request.appSecret ?? string.Empty,
                isNullMarkers);

        // MakePayment always passes null here, so the coroutine ends right after starting the
        // payment.
        if(callback == null) {
            yield break;
        }

        // Polls once per frame until the slot is filled; there is no timeout.
        while(lastPaymentResponse == null) {
            yield return 1;
        }

        callback(lastPaymentResponse);
        lastPaymentResponse = null;
    }

    private IEnumerator QueryPaymentResponseCoroutine(long messageId, Action<PaymentResponse> callback)
    {
        GetInstance();

        // Follows the same pattern as MakePaymentCoroutine, using the second slot.
        lastPaymentResponse2 = null;
        GetCurrentActivity().Call("QueryPaymentResponse", messageId);

        if(callback == null) {
            yield break;
        }

        while(lastPaymentResponse2 == null) {
            yield return 1;
        }

        callback(lastPaymentResponse2);
        lastPaymentResponse2 = null;
    }

    private IEnumerator QueryPurchaseHistoryCoroutine(string serviceId, string appSecret, int timeout, Action<List<PaymentResponse>> callback)
    {
        GetInstance();

        var idStrings = GetCurrentActivity().Call<string>("getPurchaseHistoryIds", serviceId, appSecret, timeout);

        // An empty id string produces an empty list at once.
        if(idStrings == string.Empty) 
        {
            callback(new List<PaymentResponse>());
            yield break;
        }

        var splitIdStrings = idStrings.Split(',');
        var responses = new List<PaymentResponse>(splitIdStrings.Length);

        // Ids are queried one after another, each nested coroutine finishing before the next
        // starts. A non-numeric id makes Int64.Parse throw.
        foreach(var idString in splitIdStrings) 
        {
            var id = Int64.Parse(idString);
            lastPaymentResponse2 = null;
            yield return QueryPaymentResponseCoroutine(id, response => responses.Add(lastPaymentResponse2));
        }

        callback(responses);
    }

    /// <summary>
    /// Builds a response from the activity's response fields and ignores its argument. Setting the
    /// slot is what releases a waiting coroutine.
    /// </summary>
    public void NotifyResponseReady(string dontCareArg)
    {
        AndroidJavaObject activity = GetCurrentActivity();
        PaymentResponse response = new PaymentResponse();
        response.billingStatus = (MessageStatus) activity.Get<int>("responseBillingStatus");
        response.creditAmount = activity.Get<string>("responseCreditAmount");
        response.creditName = activity.Get<string>("responseCreditName");
        response.messageId = activity.Get<Int64>("responseMessageId");
        response.paymentCode = activity.Get<string>("responsePaymentCode");
        response.priceAmount = activity.Get<string>("responsePriceAmount");
        response.priceCurrency = activity.Get<string>("responsePriceCurrency");
        response.productName = activity.Get<string>("responseProductName");
        response.serviceId = activity.Get<string>("responseServiceId");
        response.userId = activity.Get<string>("responseUserId");
        lastPaymentResponse = response;
    }

    /// <summary>
    /// Reads the response2 fields into the second slot, which is the one
    /// QueryPaymentResponseCoroutine waits on.
    /// </summary>
    public void NotifyResponse2Ready(string dontCareArg)
    {
        AndroidJavaObject activity = GetCurrentActivity();
        PaymentResponse response = new PaymentResponse();
        response.billingStatus = (MessageStatus) activity.Get<int>("response2BillingStatus");
        response.creditAmount = activity.Get<string>("response2CreditAmount");
        response.creditName = activity.Get<string>("response2CreditName");
        response.messageId = activity.Get<Int64>("response2MessageId");
        response.paymentCode = activity.Get<string>("response2PaymentCode");
        response.priceAmount = activity.Get<string>("response2PriceAmount");
        response.priceCurrency = activity.Get<string>("response2PriceCurrency");
        response.productName = activity.Get<string>("response2ProductName");
        response.serviceId = activity.Get<string>("response2ServiceId");
        response.userId = activity.Get<string>("response2UserId");
        lastPaymentResponse2 = response;
    }

    /// <summary>
    /// Reuses the cached or scene instance and creates a new game object only when neither exists.
    /// </summary>
    private static FortumoInternalProxy GetInstance() 
    {
        if (_instance == null) {
            _instance = FindObjectOfType(typeof(FortumoInternalProxy)) as FortumoInternalProxy;
            if (_instance == null) {
                var singleton = new GameObject(SINGLETON_GAME_OBJECT_NAME);
                _instance = singleton.AddComponent<FortumoInternalProxy>();
            }
        }
        return _instance;
    }

    /// <summary>
    /// Looked up on every call from UnityPlayer's static currentActivity field.
    /// </summary>
    private static AndroidJavaObject GetCurrentActivity()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer") ;
        return jc.GetStatic<AndroidJavaObject>("currentActivity") ; 
    }
}
