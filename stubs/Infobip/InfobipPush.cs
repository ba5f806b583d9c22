// Stand-in for the Infobip Push plug-in: registration is kept on the device (PlayerPrefs) and OnRegistered is called back
// on the next frame; no message ever arrives.
using System.Collections;
using UnityEngine;

public delegate void InfobipPushDelegate();

public class InfobipPushRegistrationData
{
	public string UserId { get; set; }
	public IList Channels { get; set; }
}

public class InfobipPush : MonoBehaviour
{
	public const string REGISTERED_KEY = "InfobipPush.Registered";
	public static InfobipPushDelegate OnRegistered;
	public static bool initialized;
	public static string applicationId;
	public static InfobipPushRegistrationData registrationData;	// the data of the last Register call

	public static void Reset()
	{
		OnRegistered = null;
		initialized = false;
		applicationId = null;
		registrationData = null;
	}

	public static void Initialize()
	{
		initialized = true;
		Debug.Log("InfobipPush.Initialize");
	}

	public static bool IsRegistered()
	{
		return PlayerPrefs.GetInt(REGISTERED_KEY) == 1;
	}

	public static void Register(string applicationId, string applicationSecret, InfobipPushRegistrationData registrationData = null)
	{
		InfobipPush.applicationId = applicationId;
		InfobipPush.registrationData = registrationData;
		PlayerPrefs.SetInt(REGISTERED_KEY, 1);
		Debug.Log("InfobipPush.Register " + applicationId + (registrationData != null ? " user " + registrationData.UserId : string.Empty));
		GameObject callback = new GameObject("InfobipPush callback");
		DontDestroyOnLoad(callback);
		callback.AddComponent<InfobipPush>();
	}

	// The callback object: answers once, in its first frame, then goes.
	private void Update()
	{
		Destroy(gameObject);
		if (OnRegistered != null)
			OnRegistered();
	}
}
