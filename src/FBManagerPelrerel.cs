/*
 * Posts a stored screenshot and score to Facebook, then forwards the score with profile data to a
 * leaderboard URL and rewards a one-time page like. CallFBLoginAndSend stores the message, score
 * and screenshot choice in fields, then goes through init and login as needed. Each step's
 * callback starts the next: screenshot upload, score post, profile fetch and like check, and
 * finally the leaderboard request, whose reply is shown through the Hud. A failed step only logs
 * its error and stops the chain.
 */
using UnityEngine;
using System.Collections;
using System;
using Facebook.MiniJSON;
using System.Xml;
using System.Collections.Generic;

public class FBManagerPelrerel : MonoBehaviour {
	
	private bool isInit = false;
	private bool dataRetrievalSucces = false;
	
	private bool doScreenshot = false;
	
	private string messageToSend = string.Empty;
	
	private object nameFB = String.Empty, 
	surname = String.Empty,
	link = String.Empty,
	id = String.Empty,
	gender = String.Empty,
	ageRange = String.Empty;
	
	private string score = string.Empty;
	
	/// <summary>
	/// Persisted in PlayerPrefs as 1 or 0; a missing key reads as 0, so false.
	/// </summary>
	private bool PlayerLikedFunPage
	{
		get { return PlayerPrefs.GetInt("PlayerLikedFunPage") == 1 ? true : false; }
		set { PlayerPrefs.SetInt("PlayerLikedFunPage", value ? 1 : 0); }
	}
	
	

	#region FBCalls
	
	public void CallFBLoginAndSend(string message, string scoreToSend, bool newScreenshot)
	{
		doScreenshot = newScreenshot;
		
		score = scoreToSend;
		
		messageToSend = message;
		
		// When init has not run yet, the login-or-send decision is made inside the init callback,
		// so it happens only after init completes.
		if(!isInit)
			FB.Init(delegate{
				isInit = true;
				
				if(!FB.IsLoggedIn)
				{
					StartCoroutine(LoginToFB(message, scoreToSend));
				}
				else
				{
					CallFBAPISendScreenShot(message, scoreToSend);	
				}
			}
			, null);
		else if(!FB.IsLoggedIn)
		{
			StartCoroutine(LoginToFB(message, scoreToSend));
		}
		else
		{
			CallFBAPISendScreenShot(message, scoreToSend);	
		}
	}
	
	private void CallFBAPICheckLikes()
	{
		FB.API("me?fields=likes", Facebook.HttpMethod.GET, CallbackCheckLikes);
	}
	
	
	private void CallFBAPISendScore(string scoreToSend)
	{
		score = scoreToSend;
        var parameter = new Dictionary<string, string>();
        parameter.Add("score", score);
        FB.API("me/scores", Facebook.HttpMethod.POST, CallbackSendScore, parameter);
		
		
	}
	
	private void CallFBAPISendScreenShot(string message, string scoreToSend)
	{
		score = scoreToSend;
		// The doScreenshot flag picks which PlayerPrefs key holds the base64 PNG; the decoded
		// bytes go to me/photos, and the same form is also posted to a page's photos with a
		// callback that only logs.
		string getScreenShot = doScreenshot ? "ScreenshotNew" : "Screenshot";
		WWWForm bytes = new WWWForm();
		bytes.AddBinaryData("image", Convert.FromBase64String(PlayerPrefs.GetString(getScreenShot)), "ScreenShot.png");
		bytes.AddField("message", message);
		FB.API("me/photos", Facebook.HttpMethod.POST, CallbackFromScreenshot,bytes);
		FB.API("YOUR_PAGE_ID/photos", Facebook.HttpMethod.POST, Callback,bytes);
	}
	
	#endregion
	
	#region FBCallBacks
	
	private void CallbackCheckLikes(FBResult result)
	{
		string responseMessage = "123_None";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			Dictionary<string, object> o = Json.Deserialize(result.Text) as Dictionary<string, object>;
			object data; 
			List<object> data2 = new List<object>();

			// Expects likes.data as a list of page objects; each one whose id equals the
			// configured page id grants the reward, coins when constants.PAID is set and gems
			// otherwise, and marks the like as rewarded.
			if (o.TryGetValue("likes", out data))
			{
				data2 = (List<object>)((Dictionary<string, object>)data)["data"];
				
				if(data2.Count > 0)
				{
					foreach (object item in data2) {
						object currentNode;
						if((item as Dictionary<string, object>).TryGetValue("id", out currentNode))
						{
							if(constants.PELREREL_FUN_PAGE_ID == currentNode.ToString())
							{
								FlurryManager.logEvent("PelrerelFunPageLiked");
								if(constants.PAID)
								{
									AddCoinsToBag(constants.PELREREL_FUN_PAGE_LIKE_REWARD_COINS);
									PlayerLikedFunPage = true;
									Write(LanguageManager.Instance.GetTextValue("thank_you_for_liking") + "\n" + LanguageManager.Instance.GetTextValue("your_reward_is") + " " + constants.PELREREL_FUN_PAGE_LIKE_REWARD_COINS + " " + LanguageManager.Instance.GetTextValue("MONEY_ADDED_PLURAL"));
								}
								else
								{
									AddGemsToBag(constants.PELREREL_FUN_PAGE_LIKE_REWARD_GEMS);
									PlayerLikedFunPage = true;
									Write(LanguageManager.Instance.GetTextValue("thank_you_for_liking") + "\n" + LanguageManager.Instance.GetTextValue("your_reward_is") + " " + constants.PELREREL_FUN_PAGE_LIKE_REWARD_GEMS + " " + LanguageManager.Instance.GetTextValue("gems"));
								}
								Debug.Log("4 Gems for You!!!!!!!!!!!!!!");
								responseMessage = "123_Found_Pelrerel_ID";
							}
						}
					}
				}
			}
		}
		Debug.Log(responseMessage);
	}
	
	private void CallbackSendScore(FBResult result)
	{
		string responseMessage = "123_None";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			responseMessage = "123_Success: " + result.Text;
			// Only a reply text of exactly "true" continues to the profile fetch and, if the like
			// has not been rewarded yet, the like check.
			if(result.Text == "true")
			{
				GetDataFromMyFacebookAccount();
				if(!PlayerLikedFunPage)
				{
					CallFBAPICheckLikes();
				} 
			}
		}
		Debug.Log(responseMessage);
	}
	
	
	private void Callback(FBResult result)
	{
		string responseMessage = "123_";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			responseMessage = result.Text;
		}
		Debug.Log(responseMessage);
	}
	
	
	private void CallbackFromLogin(FBResult result)
	{
		string responseMessage = "123_";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			responseMessage = "123_Login_Success";
			// Uses the message and score stored by CallFBLoginAndSend, since the login callback
			// receives neither.
			CallFBAPISendScreenShot(messageToSend, score);
		}
		Debug.Log(responseMessage);
	}
	private void CallbackFromScreenshot(FBResult result)
	{
		string responseMessage = "123_";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			responseMessage = "123_Screenshot send successfully";
			CallFBAPISendScore(score);
		}
		Debug.Log(responseMessage);
	}
	
	#endregion
	
	#region MyHelperMethods
	
	private void AddGemsToBag(int amount)
	{
		// Gems accumulate as an int under the MoneyFromStore PlayerPrefs key; coins instead go
		// through InventoryPositionController on the main camera.
		int moneyFromStore = PlayerPrefs.GetInt("MoneyFromStore");
		moneyFromStore += amount;
		PlayerPrefs.SetInt("MoneyFromStore", moneyFromStore);
	}

	private void AddCoinsToBag(int amount)
	{
		Camera.main.transform.GetComponent<InventoryPositionController>().AddMoney(amount);
	}
	
	private void GetDataFromMyFacebookAccount()
	{
		FB.API("me?fields=age_range,first_name,id,gender,link,last_name", Facebook.HttpMethod.GET, CallbackMyDataAndSendScore);	
	}
	
	
	
	private void CallbackMyDataAndSendScore(FBResult result)
	{
		string responseMessage = "123_";
		if(result.Error!=null)
		{
			responseMessage = "123_Error Response:\n" + result.Error;
		}
		else
		{
			Dictionary<string, object> o = Json.Deserialize(result.Text) as Dictionary<string, object>;
			
			// Each line ANDs its lookup into the running flag, so any missing field among these
			// five blocks the leaderboard send; a missing field's object is left null.
			dataRetrievalSucces = o.TryGetValue("first_name", out nameFB) ? true : false;
			dataRetrievalSucces = o.TryGetValue("last_name", out surname) && dataRetrievalSucces ? true : false;
			dataRetrievalSucces = o.TryGetValue("link", out link) && dataRetrievalSucces ? true : false;
			dataRetrievalSucces = o.TryGetValue("id", out id) && dataRetrievalSucces ? true : false;
			dataRetrievalSucces = o.TryGetValue("gender", out gender) && dataRetrievalSucces ? true: false;
			
			object data;
			// A missing age_range leaves ageRange at its earlier value and does not clear the
			// flag; a present one must contain min.
			if (o.TryGetValue("age_range", out data))
			{	
				dataRetrievalSucces = (data as Dictionary<string, object>).TryGetValue("min", out ageRange) && dataRetrievalSucces ? true : false;
			}
			
			if(dataRetrievalSucces)
			{
				StartCoroutine(SendScoreToGamePortal());
				responseMessage = "123_Sending Score to GamePortal";
			}
		}
		Debug.Log(responseMessage);
	}
	
	private IEnumerator SendScoreToGamePortal()
	{
		// The fields are serialized to JSON and URL-escaped onto the leaderboard base URL as a GET
		// request.
		Hashtable ht = new Hashtable();
		
		ht.Add("name", nameFB.ToString());
		ht.Add("surname", surname.ToString());
		ht.Add("link", link.ToString());
		ht.Add("id", id.ToString());
		ht.Add("gender", gender.ToString());
		ht.Add("ageRange", ageRange.ToString());
		ht.Add("userid", constants.GAMEPORTAL_PELREREL);
		ht.Add("score", score);
		ht.Add("UDID", SystemInfo.deviceUniqueIdentifier);
		
		WWW www = new WWW(constants.SEND_SCORE_TO_GAMEPORTAL+WWW.EscapeURL(Json.Serialize(ht)));
		yield return www;
		ht.Clear();
		Write(LanguageManager.Instance.GetTextValue("your_current_position_on_leader_board") + " \n" + GetStringForResponse(www.text));
		Debug.Log("123_Your_Position: " + GetStringForResponse(www.text));
	}
	
	
	private IEnumerator LoginToFB(string message, string scoreToSend)
	{
		int someTime = 0;
		// Waits in half-second steps: at least ten of them, about five seconds, and for as long as
		// init has not finished.
		while(!isInit || someTime < 10)
		{
			yield return new WaitForSeconds(0.5f);
			someTime++;
		}
		
		if(isInit)
		{
			Debug.Log("123_Init_Complete");
			if(!FB.IsLoggedIn)
			{
				FB.Login("publish_actions", CallbackFromLogin);
			}
			else
			{
				Debug.Log("123_already_logged_ in_facebook");
				CallFBAPISendScreenShot(messageToSend, score);
			}
		}
		else
		{
			Debug.Log("123_TimeRunOut");
			Write(LanguageManager.Instance.GetTextValue("no_internet_connection"));
		}
		
	}
	
	private void Write(string text)
	{
		// Prefers the Hud on the main camera, falling back to GameCoordinator's; a Hud whose root
		// is tagged MainCamera shows a timed notification, any other gets the typed-text
		// coroutine, and both refresh the money sprite.
		Hud hud = Camera.main.transform.GetComponent<Hud>();
		if(hud == null)
			hud = GameObject.Find("GameCoordinator").GetComponent<Hud>();
		if(hud!=null)
		{
			if(hud.transform.root.tag == "MainCamera")
				hud.Notification(text, 3f* UI.timeScaleModifier);
			else
				hud.StartCoroutine(hud.WriteSomethingForSomeTimeSomewhere( text, 0.01f, 0.3f, 3f * UI.timeScaleModifier, 1.5f));
			hud.MoneySpriteUpdate();
		}
	}
	
	private string GetStringForResponse(string text)
	{
		// Empty text is returned as is; otherwise the reply is parsed as XML with no resolver, so
		// no external resources are fetched, and the first string element's text is returned.
		if (text!=string.Empty) 
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(text);
			return doc.GetElementsByTagName("string")[0].InnerText;
		}
		return text;
	}
	
	#endregion
}
