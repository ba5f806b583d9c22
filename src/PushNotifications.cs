/*
 * Registers the device with Infobip Push at startup. Start picks the application ID and secret by
 * constants.PAID, then initializes the library and registers with a user id and a channel list if
 * the device is not yet registered. Five seconds later CallPush checks registration again and
 * updates myText. OnRegistered gets an empty handler.
 */
using UnityEngine;

public class PushNotifications : MonoBehaviour {
	private static InfobipPushDelegate ul;
	private string applicationID = "YOUR_DEFAULT_APPLICATION_ID";
	private string applicationSecret = "YOUR_DEFAULT_APPLICATION_SECRET";
	string myText = "Nije registrovan";
	
	void Start () {
        if (constants.PAID)
        {
            applicationID = "YOUR_APPLICATION_ID";
            applicationSecret = "YOUR_APPLICATION_SECRET";
        }
        else
        {
            applicationID = "YOUR_APPLICATION_ID";
            applicationSecret = "YOUR_APPLICATION_SECRET";
        }
		CallPushInitialize();
		Invoke("CallPush",5.0f);
		
		
		InfobipPush.OnRegistered = () =>
		{
			
			
		};
	}
	
	void CallPushInitialize(){
		
		InfobipPush.Initialize();
		
		// Register is only requested when IsRegistered reports false, so later starts skip it.
		if (!InfobipPush.IsRegistered())
		{
			
			//Default user id (string that represents user). Must be set by developer.
			InfobipPushRegistrationData RegData = new InfobipPushRegistrationData()
			{
				UserId = "new user",
				Channels = new string[] { "a", "b", "c", "d", "News" }
			};
			InfobipPush.Register(applicationID, applicationSecret, RegData);
		}
	}
	
	void CallPush(){
		if(InfobipPush.IsRegistered()){
			myText = "registrovan";
		}
	}
	
}
