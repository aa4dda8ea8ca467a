// Stand-in for the interstitial ad network's SDK: it loads and shows no ad, it only says so.
using UnityEngine;

public class ChartboostAd
{
	static readonly ChartboostAd instance = new ChartboostAd();
	bool loaded;

	public static ChartboostAd Instance() => instance;

	public void LoadInterstitialAd(bool cache) => loaded = true;

	public void ShowInterstitialAd(string location)
	{
		if (!loaded) return;
		loaded = false;
		Host.Log("Chartboost: shows an interstitial");
	}
}
