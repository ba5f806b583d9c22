/*
 * Runs a simple IMGUI purchase panel: each OnGUI pass draws buttons that start payments for three
 * products or fetch a premium SMS service description, and then polls for payment broadcasts.
 * GetStringForResponse reduces the fetched XML to a promotional text. It also fills keyword and
 * shortcode from the entry matching the SIM country and operator. Pressing the resulting button
 * sends the SMS through fortumoCall and clears all three fields. Billed broadcasts and Restore
 * report to a ReturnFromBilling component on the same object. Start must run first, since the SMS
 * path uses fortumoCall.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using FortumoPay;

public class FortumoBilling : MonoBehaviour 
{
	/// <summary>
	/// PollBroadcastMessages compares a response's product name with these names to decide which
	/// product was billed.
	/// </summary>
	public string serviceIdWOA = "YOUR_GEMS_SERVICE_ID";
	public string appSecretWOA = "YOUR_GEMS_APP_SECRET";
	public string serviceProductNameWOA = "gems";

	public string serviceIdGirl = "YOUR_GIRL_SERVICE_ID";
	public string appSecretGirl = "YOUR_GIRL_APP_SECRET";
	public string serviceProductNameGirl = "girl";

	public string serviceIdDwarf = "YOUR_DWARF_SERVICE_ID";
	public string appSecretDwarf = "YOUR_DWARF_APP_SECRET";
	public string serviceProductNameDwarf = "dwarf";

	/// <summary>
	/// SendPremiumDwarfSMS fetches the dwarf URI and expects XML in the country, price,
	/// message_profile and operator layout that GetStringForResponse walks.
	/// </summary>
	public string premiumSMSGirlUri = "http://api.fortumo.com/api/services/2/YOUR_GIRL_SMS_SERVICE_ID.YOUR_SMS_API_KEY.xml";
	public string premiumSMSDwarfUri = "http://api.fortumo.com/api/services/2/YOUR_DWARF_SMS_SERVICE_ID.YOUR_SMS_API_KEY.xml";
	public string premiumSMS20Uri = "http://api.fortumo.com/api/services/2/YOUR_SMS20_SERVICE_ID.YOUR_SMS_API_KEY.xml";
	public string premiumSMS44Uri = "http://api.fortumo.com/api/services/2/YOUR_SMS44_SERVICE_ID.YOUR_SMS_API_KEY.xml";
	public string premiumSMS96Uri = "http://api.fortumo.com/api/services/2/YOUR_SMS96_SERVICE_ID.YOUR_SMS_API_KEY.xml";

	/// <summary>
	/// A non-empty promotionalMessage makes the SMS button appear; an SMS is sent only if keyword
	/// and shortcode were found as well.
	/// </summary>
	public string promotionalMessage = string.Empty;
	public string keyword = string.Empty;
	public string shortcode = string.Empty;

	AndroidJavaObject fortumoCall;

	void Start() 
	{		
		// Attaches this thread to the Java VM before Java objects are created through JNI.
		AndroidJNI.AttachCurrentThread();
		fortumoCall = new AndroidJavaObject("eu.jalsavan.fortumosms.Fortumo");
		Fortumo.EnablePaymentBroadcast("eu.jalsavan.worldofpelrerelfor.PAYMENT_BROADCAST_PERMISSION");
		Fortumo.SetLoggingEnabled(true);
	}

	void OnGUI() 
	{
		if (GUI.Button (new Rect (30, 40, 60, 60), "WOA")) {
			// Gems are consumable and can be bought again; girl and dwarf are non-consumable,
			// which is what lets Restore query them later.
			Fortumo.MakePayment(new PaymentRequest {serviceId = serviceIdWOA, appSecret = appSecretWOA, productName = serviceProductNameWOA, displayString = "Gems", consumable = true});
		}

		if (GUI.Button (new Rect (30, 120, 60, 60), "Girl")) {
			Fortumo.MakePayment(new PaymentRequest {serviceId = serviceIdGirl, appSecret = appSecretGirl, productName =serviceProductNameGirl, displayString = "Girl", consumable = false});
		}

		if (GUI.Button (new Rect (30, 200, 60, 60), "Dwarf")) {
			Fortumo.MakePayment (new PaymentRequest {serviceId = serviceIdDwarf, appSecret = appSecretDwarf, productName = serviceProductNameDwarf, displayString = "Dwarf", consumable = false});
		}

		if (GUI.Button (new Rect (30, 280, 120, 60), "DwarfSMS")) {
			// This only fetches the service description; the SMS itself is sent from the
			// promotional button once promotionalMessage is filled.
			StartCoroutine (SendPremiumDwarfSMS());
		}

		if (promotionalMessage != string.Empty) {
			// The label is cut to at most 16 characters: a 40-character message shows its first
			// 16, and a 10-character one shows whole.
			if(GUI.Button(new Rect(30, 350, 120, 60), promotionalMessage.Substring(0, Mathf.Min(16, promotionalMessage.Length))))
			{
				if(keyword != string.Empty && shortcode != string.Empty)
				{
					// The body is the keyword, a space and the device identifier; the result is
					// compared with "true" only for logging.
					string result = fortumoCall.Call<string>("SendSMS", new object[]{shortcode, keyword + " " + SystemInfo.deviceUniqueIdentifier});
				
					if(result == "true"){
						Debug.Log(result + "  ****** Sms Poslat*********");
					}else{
						Debug.Log(result + "  ****** Sms NIJE Poslat*********");
					}
				}
				// The fields are cleared whether or not sending happened, so the button disappears
				// after one press.
				promotionalMessage = string.Empty;
				keyword = string.Empty;
				shortcode = string.Empty;
			}
		}

		// OnGUI can run several times per frame, and each poll consumes at most one stored message
		// id.
		PollBroadcastMessages();
	}

	private void PollBroadcastMessages() 
	{
		long messageId = FortumoPay.Fortumo.PullBroadcastMessageId();

		if(messageId > 0) 
		{
			FortumoPay.Fortumo.QueryPaymentResponse(messageId, response => 
			{
				if(response != null && response.billingStatus == MessageStatus.Billed) 
				{
					// These are separate checks, not else-if. For gems the credit amount string is
					// reported instead of the product name.
					if(response.productName == serviceProductNameWOA)
					{
						GetComponent<ReturnFromBilling>().ReturnProductId(response.creditAmount);
						Debug.Log ("Fortumo product: " + serviceProductNameWOA);
					}

					if(response.productName == serviceProductNameGirl)
					{
						GetComponent<ReturnFromBilling>().ReturnProductId(serviceProductNameGirl);
						Debug.Log ("Fortumo product: " + serviceProductNameGirl);
					}

					if(response.productName == serviceProductNameDwarf)
					{
						GetComponent<ReturnFromBilling>().ReturnProductId(serviceProductNameDwarf);
						Debug.Log ("Fortumo product: " + serviceProductNameDwarf);
					}
				}
			});
		}

	}

	/// <summary>
	/// Off Android the library reports Billed, so both products are returned there.
	/// </summary>
	public void Restore() 
	{
		FortumoPay.MessageStatus status_girl = FortumoPay.Fortumo.GetNonConsumablePaymentStatus(serviceIdGirl, appSecretGirl, serviceProductNameGirl);
		if(status_girl == FortumoPay.MessageStatus.Billed){
			GetComponent<ReturnFromBilling>().ReturnProductId(serviceProductNameGirl);
		}
		
		FortumoPay.MessageStatus status_dwarf = FortumoPay.Fortumo.GetNonConsumablePaymentStatus(serviceIdDwarf, appSecretDwarf, serviceProductNameDwarf);
		if(status_dwarf == FortumoPay.MessageStatus.Billed){
			GetComponent<ReturnFromBilling>().ReturnProductId(serviceProductNameDwarf);
		}
	}

	/// <summary>
	/// On a network error promotionalMessage stays as it was.
	/// </summary>
	IEnumerator SendPremiumDwarfSMS()
	{
		WWW w = new WWW(premiumSMSDwarfUri);
		yield return w;
		if (w.error == null) 
		{
			promotionalMessage = GetStringForResponse(w.text);
		}
	}

	/// <summary>
	/// Returns the input unchanged when it is empty or no country matches. Otherwise it returns the
	/// matched country's message text and sets keyword and shortcode as a side effect.
	/// </summary>
	string GetStringForResponse(string text){
		if (text != string.Empty) 
		{
			XmlNodeList node = null;

			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			doc.LoadXml(text);
			
			XmlNodeList nodes = doc.GetElementsByTagName("country");
			int i = 0; int count = nodes.Count;
			bool breakCycle = true;

			string countryCode = fortumoCall.Call<string>("GsmCountry");
			if(countryCode != null){
				countryCode = countryCode.ToUpper();
			}
			// Stops at the first country whose code attribute equals the upper-cased SIM country
			// code.
			while(i < count && breakCycle)
			{
				if(nodes[i].Attributes["code"].Value == countryCode)
				{
					node = nodes[i].ChildNodes;
					breakCycle = false;
				}
				i ++;
			}

			if(node != null)
			{	
				XmlNode row = node[0];
				
				nodes = row.ChildNodes;
				// If the first entry covers all operators, its keyword and shortcode are used
				// without asking for the operator name.
				if(nodes[0].ChildNodes[0].Attributes["all_operators"].Value == "true")
				{
					keyword = nodes[0].ChildNodes[0].Attributes["keyword"].Value;
					shortcode = nodes[0].ChildNodes[0].Attributes["shortcode"].Value;
				}else{
					string simOperatorName = fortumoCall.Call<string>("GsmOperatorName");
					
					// Every profile with an operator whose name occurs in the SIM operator name
					// overwrites keyword and shortcode, so the last match wins.
					for(int j = 0; j < nodes.Count; j++)
					{
						if(nodes[j].Name == "price")
						{
							XmlNodeList messageProfiles = nodes[j].ChildNodes;
							for(int k = 0; k < messageProfiles.Count; k++)
							{
								if(messageProfiles[k].Name == "message_profile")
								{
									XmlNodeList operators = messageProfiles[k].ChildNodes;
									for(int l = 0; l < operators.Count; l++)
									{
										if(operators[l].Name == "operator" && simOperatorName.Contains(operators[l].Attributes["name"].Value)){
											keyword = messageProfiles[k].Attributes["keyword"].Value;
											shortcode = messageProfiles[k].Attributes["shortcode"].Value;
										}
									}
								}
							}
						}
					}
				}

				// The message text comes from the country's second child, whichever operator
				// matched.
				XmlNode messageRow = node[1].FirstChild;
				text = messageRow.InnerText;
			}
		}
		return text;
	}
}
