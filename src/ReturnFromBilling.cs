/*
 * Grants purchases made through two channels: in-app payments requested with MpUtils, and premium
 * SMS confirmed by polling a web service. Both channels end in ReturnProductId, which unlocks a
 * hero or adds gems in PlayerPrefs, logs an event and shows a message through the Hud. Pending
 * purchases are kept as PlayerPrefs flags so Start can pick them up after a restart. GetAllProduct
 * separately fetches per-country SMS offers into promoList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using mp;

/// <summary>
/// One SMS offer built by GetStringForResponse; Keyword and Shortcode stay null when no country or
/// operator matches.
/// </summary>
public struct FortumoSMS
{
	private string promotionalMessage;
	public string PromotionalMessage
	{
		get{ return promotionalMessage;}
		set{promotionalMessage = value;}
	}
	private string keyword;
	public string Keyword
	{
		get{ return keyword;}
		set{keyword = value;}
	}
	private string shortcode;
	public string Shortcode
	{
		get{ return shortcode;}
		set{shortcode = value;}
	}
	
	private string item;
	public string Item
	{
		get{ return item;}
		set{item = value;}
	}

}


public class ReturnFromBilling : MonoBehaviour {

	private Hud hud;

	public List<FortumoSMS> promoList;
	/// <summary>
	/// Counts finished offer lookups: each product that GetAllProduct skips, or fetches without
	/// error, adds one, so the count reaches five when all of them succeed.
	/// </summary>
	public int numberItems;
	
	/// <summary>
	/// Tag of the last SMS product sent; PollPermiumSms stops once this tag appears in the paid
	/// list, or after one successful pass if it is empty.
	/// </summary>
	private string lastBuyPremiumSMS = string.Empty;
	/// <summary>
	/// Only a billed response for this item clears the pending in-app flag.
	/// </summary>
	private string lastBuyInApp = string.Empty;

	 bool inapp = false;
	 bool premiumSms = false;
	
	
	/// <summary>
	/// A missing key reads as an empty string and so as false.
	/// </summary>
	public bool InAppStart{
		get{ return PlayerPrefs.GetString("FortumoInapp") == "true"?true:false;}
		set{PlayerPrefs.SetString("FortumoInapp", value?"true":"false");}
	}
	
	public bool PremiumSmsStart{
		get{ return PlayerPrefs.GetString("FortumoPermiumSMS") == "true"?true:false;}
		set{PlayerPrefs.SetString("FortumoPermiumSMS", value?"true":"false");}
	}
	
	private AndroidJavaObject fortumoCall;


	/// <summary>
	/// "GIRL" and "DWARF" set their unlock flags; any other id is parsed as a gem count, so "50"
	/// adds 50 gems and reports "50 Gems". An id that is not an integer makes Convert.ToInt32 throw
	/// before anything is saved.
	/// </summary>
	public void ReturnProductId(string productId)
	{
		string productName = string.Empty;
		switch (productId) {
			case "GIRL":
					PlayerPrefs.SetInt("HeroineUnlocked",1);
					productName = "Sonya Warrior";
					FlurryManager.logEvent("Android_Bought_Sonya");
			break;
					
			case "DWARF":					
					PlayerPrefs.SetInt("DwarfUnlocked",1);
					productName = "Mirlan Warrior";
					FlurryManager.logEvent("Android_Bought_Mirlan");
			break;
			
			default:
				AddGemsToBag(Convert.ToInt32(productId));
				productName = productId + " Gems";
				Hashtable values = new Hashtable();
				values.Add("NumberOfGems", productId);
				FlurryManager.logEvent("Android_Bought_Fortumo_Gems", values);
			break;
		}
		
		Write(productName + constants.SPACE + LanguageManager.Instance.GetTextValue("PURCHASE_SUCCESSFUL"));
		
		Debug.Log("purchased product: " + productId);
	}
	
	private void AddGemsToBag(int amount)
	{
		int currentGems = PlayerPrefs.GetInt("MoneyFromStore");
		currentGems += amount;
		PlayerPrefs.SetInt("MoneyFromStore", currentGems);
	}
	
	private void AddCoinsToBag(int amount)
	{
		Camera.main.transform.GetComponent<InventoryPositionController>().AddMoney(amount);
	}
	
	/// <summary>
	/// Looks for the Hud on the main camera first, then on GameCoordinator.
	/// </summary>
	private void Write(string text)
	{
		hud = Camera.main.transform.GetComponent<Hud>();
		
		if(hud == null)
		{
			hud = GameObject.Find("GameCoordinator").GetComponent<Hud>();
		}
		
		if(hud != null)
		{
			// Matches the exact strings built in ReturnProductId, so changing a hero name or its
			// spacing there stops this sprite refresh.
			if(text == "Mirlan Warrior " + LanguageManager.Instance.GetTextValue("PURCHASE_SUCCESSFUL")||
				text == "Sonya Warrior " + LanguageManager.Instance.GetTextValue("PURCHASE_SUCCESSFUL"))
			{
				hud.UpdateHeroineAndDwarfSprite();
				Debug.Log("Updating Sprites for Choose Hero page");
			}
			
			// Notification is used only when the Hud sits under the main camera and the time scale
			// is exactly 1; in every other case the Hud's coroutine writes the text.
			if(hud.transform.root.tag == "MainCamera" && Time.timeScale == 1)
			{
				hud.Notification(text, 3);
				hud.MoneySpriteUpdate();
			}
			else
			{
				hud.StartCoroutine(hud.WriteSomethingForSomeTimeSomewhere(text, 0.01f, 0.3f, 3*UI.timeScaleModifier, 1.5f));
			}
		}
	}
	
	void test()
	{
		ReturnProductId("50");
	}
	
	/// <summary>
	/// Runs only with constants.FORTUMO set. A saved SMS flag restarts PollPermiumSms, a saved
	/// in-app flag starts PollInApp, and on the first run both flags are created as "false".
	/// </summary>
	void Start()
	{
		if(constants.FORTUMO)
		{
			if(PlayerPrefs.HasKey("FortumoInapp"))
			{
				if(InAppStart == true)
				{
					inapp = true;
					StartCoroutine(PollInApp());
				}
			}
			else
			{
				PlayerPrefs.SetString("FortumoInapp", "false");
			}
			
			if(PlayerPrefs.HasKey("FortumoPermiumSMS"))
			{
				if(PremiumSmsStart == true)
				{
					premiumSms = true;
					StartCoroutine(PollPermiumSms());
				}
			}
			else
			{
				PlayerPrefs.SetString("FortumoPermiumSMS", "false");
			}

			MpUtils.EnablePaymentBroadcast("com.jalsavan.amazonworldofpelrerelfull.permissions.PAYMENT_BROADCAST");
			MpUtils.SetLoggingEnabled(true);
		}
	}
	
	/// <summary>
	/// After the payment request, marks an in-app purchase as pending in memory and in PlayerPrefs,
	/// then restarts the pollers.
	/// </summary>
	public void GemsInApp()
	{
		MpUtils.MakePayment(new PaymentRequest {
			serviceId = constants.SERVICE_ID_GEMS,
			appSecret = constants.SECRET_GEMS,
			productName = constants.SERVICE_PRODUCT_NAME_GEMS,
			displayString = "Gems",
			consumable = true
		});
		
		lastBuyInApp = "gems";
		
		inapp = true;
		InAppStart = inapp;
		
		checkForInApp();
	}
	
	public void GirlInApp()
	{
		MpUtils.MakePayment(new PaymentRequest {
			serviceId = constants.SERVICE_ID_GIRL,
			appSecret = constants.SECRET_GIRL,
			productName = constants.SERVICE_PRODUCT_NAME_GIRL,
			displayString = "Sonya",
			consumable = false
		});
		
		lastBuyInApp = "girl";
		
		inapp = true;
		InAppStart = inapp;
		
		checkForInApp();
	}
	
	public void DwarfInApp()
	{
	
		MpUtils.MakePayment(new PaymentRequest {
			serviceId = constants.SERVICE_ID_DWARF,
			appSecret = constants.SECRET_DWARF,
			productName = constants.SERVICE_PRODUCT_NAME_DWARF,
			displayString = "Dwarf",
			consumable = false
		});
		
		lastBuyInApp = "dwarf";
		
		inapp = true;
		InAppStart = inapp;
		
		checkForInApp();
	}
	
	/// <summary>
	/// Stops and restarts both coroutines by name, so a new purchase restarts the 300-second window
	/// instead of adding a second poller.
	/// </summary>
	private void checkForInApp()
	{
		StopCoroutine("PollInApp");
		StopCoroutine("callPollBroadcastMessages");
		StartCoroutine("PollInApp");
		StartCoroutine("callPollBroadcastMessages");
	}
	
	/// <summary>
	/// After 300 scaled seconds, ends broadcast polling whether or not a billed response came;
	/// inapp and its saved flag are left as they are.
	/// </summary>
	private IEnumerator PollInApp()
	{
		yield return new WaitForSeconds(300);
		StopCoroutine("callPollBroadcastMessages");
	}
	
	private IEnumerator callPollBroadcastMessages()
	{
		while(inapp)
		{
			PollBroadcastMessages();
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	/// <summary>
	/// An id of 0 or less means there is no message. Only billed responses grant anything: for
	/// gems, response.creditAmount is passed as the gem count; for heroes, their product-name
	/// constants are passed.
	/// </summary>
	private void PollBroadcastMessages()
	{
		print ("check payment");
		var broadcastMessageId = MpUtils.PullBroadcastMessageId();
		if (broadcastMessageId > 0) {
			MpUtils.QueryPaymentResponse(broadcastMessageId, (response) => {
				print ("response =" + response.billingStatus);
				if (response != null && response.billingStatus == MessageStatus.Billed) {
					print ("ProductName = "+ response.productName);
					if(response.productName == constants.SERVICE_PRODUCT_NAME_GEMS)
					{
						ReturnProductId(response.creditAmount);
						// Any billed item is granted, but polling stops only for the item last
						// requested.
						if(lastBuyInApp == "gems"){
							inapp = false;
							InAppStart = inapp;
						}
						Debug.Log("Fortumo product: " + constants.SERVICE_PRODUCT_NAME_GEMS);
					}
					
					if(response.productName == constants.SERVICE_PRODUCT_NAME_GIRL)
					{
						ReturnProductId(constants.SERVICE_PRODUCT_NAME_GIRL);
						if(lastBuyInApp == "girl"){
							inapp = false;
							InAppStart = inapp;
						}
						Debug.Log("Fortumo product: " + constants.SERVICE_PRODUCT_NAME_GIRL);
					}
					
					if(response.productName == constants.SERVICE_PRODUCT_NAME_DWARF)
					{
						ReturnProductId(constants.SERVICE_PRODUCT_NAME_DWARF);
						if(lastBuyInApp == "dwarf"){
							inapp = false;
							InAppStart = inapp;
						}
						Debug.Log("Fortumo product: " + constants.SERVICE_PRODUCT_NAME_DWARF);
					}
				}
			});
		}
	}
	
	public void Restore()
	{
	}

	/// <summary>
	/// Leaves lastBuyPremiumSMS as it is, so if it is empty the loop ends after its first
	/// successful response.
	/// </summary>
	public void RestorePremiumSMS()
	{
		premiumSms = true;
		StartCoroutine(PollPermiumSms());
	}

	/// <summary>
	/// Each round fetches this device's paid products and unwraps the XML string into JSON. A hero
	/// is granted only if it is not yet unlocked; any other value is confirmed through
	/// PaidOutProduct first. A failed request just waits and retries, with rounds 10 ×
	/// UI.timeScaleModifier scaled seconds apart.
	/// </summary>
	private IEnumerator PollPermiumSms()
	{
		premiumSms = true;
		
		while(premiumSms)
		{
			WWW www = new WWW(constants.SMS_PAID_PRODUCTS_URI + SystemInfo.deviceUniqueIdentifier);
			
			yield return www;
			
			if (www.error == null) {
				Hashtable premiumHash = (Hashtable) MiniJsonExtensions.hashtableFromJson(PaidProductsResponse(www.text));
				
				foreach (string key in premiumHash.Keys) {
					string product = premiumHash[key].ToString().Trim();
					switch(product)
					{
						case "dwarf":
							if(PlayerPrefs.GetInt("DwarfUnlocked") == 0){
								ReturnProductId("DWARF");
							}
						break;
						
						case "girl":
							if(PlayerPrefs.GetInt("HeroineUnlocked") == 0){
								ReturnProductId("GIRL");
							}
						break;
						
						default:
							StartCoroutine(PaidOutProduct(key, product));
						break;
					}
						
					if(lastBuyPremiumSMS == product){
						premiumSms = false;
						PremiumSmsStart = premiumSms;
					}
				}
				
				if(lastBuyPremiumSMS == string.Empty){
					premiumSms = false;
					PremiumSmsStart = premiumSms;
				}
			}
		
			yield return new WaitForSeconds(10*UI.timeScaleModifier);
		}
	}
	
	/// <summary>
	/// Grants the product only when the service answers "true"; the value reaches ReturnProductId,
	/// so it must be an integer gem count unless it is "GIRL" or "DWARF".
	/// </summary>
	private IEnumerator PaidOutProduct(string id, string product)
	{
		WWW www = new WWW(constants.SMS_PAID_OUT_URI + SystemInfo.deviceUniqueIdentifier + "&productId=" + id);
		yield return www;
		
		if(www.error == null && PaidProductsResponse(www.text) == "true"){
			ReturnProductId(product);
		}
	}
	
	/// <summary>
	/// &lt;string&gt;true&lt;/string&gt; gives "true"; empty input is returned as is, and XML
	/// without a &lt;string&gt; element throws.
	/// </summary>
	private string PaidProductsResponse(string text)
	{
		if(text != string.Empty)
		{	
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(text);
			return xml.GetElementsByTagName("string")[0].InnerText;
		}
		return text;
	}

	public void ResetList()
	{
		numberItems = 0;
		promoList = new List<FortumoSMS>();
	}
	
	private IEnumerator SendPremiumSMS(string uri, string product)
	{
		WWW www = new WWW(uri);
		yield return www;
		
		if (www.error == null) {
			GetStringForResponse(www.text, product);
		}
	}

	/// <summary>
	/// Starts the lookups together, so promoList fills in response order; a hero already unlocked
	/// counts as done at once.
	/// </summary>
	public void GetAllProduct()
	{
		if(PlayerPrefs.GetInt("DwarfUnlocked") == 0){
			StartCoroutine(SendPremiumSMS(constants.SMS_DWARF_URI, "dwarf"));
		}else{
			numberItems++;
		}
		
		if(PlayerPrefs.GetInt("HeroineUnlocked") == 0){
			StartCoroutine(SendPremiumSMS(constants.SMS_GIRL_URI, "girl"));
		}else{
			numberItems++;
		}
		
		StartCoroutine(SendPremiumSMS(constants.SMS_20_URI, "20g"));
		StartCoroutine(SendPremiumSMS(constants.SMS_44_URI, "44g"));
		StartCoroutine(SendPremiumSMS(constants.SMS_96_URI, "96g"));
	}
	
	
	// Public function for send SMS
	public string SendSMS(string shortcode, string keyword, string product)
	{
		string text = "false"; 
		
		if (keyword != string.Empty && shortcode != string.Empty) {
			Hashtable values = new Hashtable();
			values.Add("shortcode", shortcode);
			values.Add("keyword", keyword);
			values.Add("product", product);
			FlurryManager.logEvent("Premium_SMS_Send", values);
			text = fortumoCall.Call<string>("SendSMS", shortcode, keyword + " " + SystemInfo.deviceUniqueIdentifier);
			ResetList();
			
			if(text == "true"){
				lastBuyPremiumSMS = product;
				premiumSms = true;
				PremiumSmsStart = premiumSms;
				StartCoroutine(PollPermiumSms());
			}
		}
		
		return text;
	}

	/// <summary>
	/// Takes the first &lt;country&gt; whose code equals the uppercased GSM country. If its first
	/// entry has all_operators "true", that entry's keyword and shortcode are used; otherwise they
	/// come from the last message_profile listing an operator whose name appears in the GSM
	/// operator name. Without a match the text becomes "NoCountry", and the offer is added anyway.
	/// </summary>
	private void GetStringForResponse(string text, string item)
	{
		if(text != string.Empty)
		{
			if(promoList == null){
				promoList = new List<FortumoSMS>();
			}
			FortumoSMS structTemp = new FortumoSMS();
			structTemp.Item = item;
			
			XmlNodeList country = null;
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(text);
			
			XmlNodeList nodes = xml.GetElementsByTagName("country");
			int index = 0;
			int length = nodes.Count;
			bool bExit = true;
			
			string gsmCountry = fortumoCall.Call<string>("GsmCountry");
			
			if(gsmCountry != null)
			{
				gsmCountry = gsmCountry.ToUpper();
			}
			
			while (length > index && bExit) {
				if (nodes[index].Attributes["code"].Value == gsmCountry) {
					country = nodes[index].ChildNodes;				
					bExit = false;
				}
				index++;
			}
		
			if(country != null)
			{
				XmlNode node = country[0];
				nodes = node.ChildNodes;
				
				if(nodes[0].ChildNodes[0].Attributes["all_operators"].Value == "true")
				{
					structTemp.Keyword = nodes[0].ChildNodes[0].Attributes["keyword"].Value;
					structTemp.Shortcode = nodes[0].ChildNodes[0].Attributes["shortcode"].Value;
				}
				else
				{
					string gsmOperator = fortumoCall.Call<string>("GsmOperatorName");
					
					for (int i = 0; i < nodes.Count; i++) {
						if (nodes[i].Name == "price") {
							XmlNodeList childNodeList = nodes[i].ChildNodes;
							for (int j = 0; j < childNodeList.Count; j++) {
								if (childNodeList[j].Name == "message_profile") {
									XmlNodeList listNodes = childNodeList[j].ChildNodes;
									for (int k = 0; k < listNodes.Count; k++) {
										if (listNodes[k].Name == "operator" 
												&& gsmOperator.Contains(listNodes[k].Attributes["name"].Value)) {
											structTemp.Keyword = childNodeList[j].Attributes["keyword"].Value;
											structTemp.Shortcode = childNodeList[j].Attributes["shortcode"].Value;
										}
									}
								}
							}
						}
					}
				}
				
				XmlNode promotional = country[1].FirstChild;
				text = promotional.InnerText;
			}
			else
			{
				text = "NoCountry";
			}
			
			structTemp.PromotionalMessage = text;
			promoList.Add(structTemp);
		}
		numberItems++;
	}
}
