// Stand-ins for the analytics plugin and the ad network, not the services themselves: no hit is
// sent and no ad is shown. Each hit and each ad request is recorded in Host.events.
using UnityEngine;

public static class UniversalAnalytics
{
	public static void LogScreenView(string screen)
	{
		Host.Record("screen", screen);
	}

	public static void LogEvent(string category, string action, string label, long value = -1)
	{
		Host.Record("hit", category + " / " + action + " / " + label + (value < 0 ? "" : " / " + value));
	}
}

public enum eGameStates
{
	MAINMENU,
}

public enum eAdsNetworkType
{
}

public enum eAdsType
{
}

public static class AdsManager
{
	public static void ShowGameStateAd(eGameStates state)
	{
		Host.Record("ad", "interstitial requested for " + state);
	}
}
