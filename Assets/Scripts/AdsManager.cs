/*
 * Caches a Chartboost interstitial and logs an analytics request once per entry in Awake.
 * ShowGameStateAd does nothing when isAdFree is 1; otherwise it shows one interstitial for the
 * best entry matching the state, logs the show call and caches the next one.
 */
using UnityEngine;
using ChartboostSDK;

public enum eGameStates
{
	MAINMENU,
	GAMEOVER,
}

public enum eAdsNetworkType
{
	CHARTBOOST,
}

public enum eAdsType
{
	INTERSTITIAL,
}

/// <summary>
/// Shows the scene's ads: for a game state, the ready entry with the lowest adPriority.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public AdNetworkInfo[] adNetworks;

	void Awake ()
	{
		foreach (AdNetworkInfo ad in adNetworks) {
			RequestAd (ad);
		}
	}

	static void RequestAd (AdNetworkInfo ad)
	{
		Chartboost.cacheInterstitial (CBLocation.Default);
		LogAd (Constants.GA_ACTION_TYPE_AD_REQUESTED, ad);
	}

	static void LogAd (string action, AdNetworkInfo ad)
	{
		UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_MONETIZATION, action, ad.adNetworkType + " " + ad.adType + " " + ad.showThisAdAt, ad.adPriority);
	}

	public static void ShowGameStateAd (eGameStates state)
	{
		if (Singleton<GameManager>.Instance.isAdFree == 1) {
			return;
		}
		AdNetworkInfo shown = null;
		foreach (AdNetworkInfo ad in Singleton<AdsManager>.Instance.adNetworks) {
			// Every entry reads the same default location, so AdReady comes out the same for all
			// of them.
			ad.AdReady = Chartboost.hasInterstitial (CBLocation.Default);
			// Strict less-than keeps the earlier entry when two priorities are equal.
			if (ad.showThisAdAt == state && ad.AdReady && (shown == null || ad.adPriority < shown.adPriority)) {
				shown = ad;
			}
		}
		if (shown != null) {
			Chartboost.showInterstitial (CBLocation.Default);
			LogAd (Constants.GA_ACTION_TYPE_AD_SHOWCALL, shown);
			RequestAd (shown);
		}
	}
}
