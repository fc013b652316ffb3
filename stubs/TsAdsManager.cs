// Stand-in for the game's ad and store service (TsAdsManager): nothing is contacted; each call
// prints one line saying what would be shown.
using System;

public static class TsAdsManager
{
	public static void ShowAdmobInterstitial()
	{
		Console.WriteLine("ad stand-in: an AdMob interstitial would show");
	}

	public static void ShowChartboost()
	{
		Console.WriteLine("ad stand-in: a Chartboost ad would show");
	}

	public static void RateUs()
	{
		Console.WriteLine("store stand-in: the rate-us page would open");
	}
}
