// Stand-in for the game's copy of the Google Mobile Ads sample script: notes banner and interstitial calls, shows nothing.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static bool bannerVisible;
	public static int bannersShown, bannersHidden, interstitialsRequested, interstitialsShown;

	public static void Reset()
	{
		bannerVisible = false;
		bannersShown = bannersHidden = interstitialsRequested = interstitialsShown = 0;
	}

	public void ShowSmallBanner()
	{
		bannerVisible = true;
		bannersShown++;
		Debug.Log("Ads: show small banner");
	}

	public void HideSmallBanner()
	{
		bannerVisible = false;
		bannersHidden++;
		Debug.Log("Ads: hide small banner");
	}

	public void RequestInterstitial()
	{
		interstitialsRequested++;
		Debug.Log("Ads: request interstitial");
	}

	public void ShowInterstitial()
	{
		interstitialsShown++;
		Debug.Log("Ads: show interstitial");
	}
}
