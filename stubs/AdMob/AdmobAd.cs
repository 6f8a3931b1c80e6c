// Stand-in of the AdMob ad service (not its plugin): no ads are fetched; loading and showing an
// interstitial are printed, and only a loaded one is shown.
using UnityEngine;

public class AdmobAd
{
	static AdmobAd instance;
	bool loaded;

	public static AdmobAd Instance()
	{
		if (instance == null)
			instance = new AdmobAd();
		return instance;
	}

	public void LoadInterstitialAd(bool isHidden)
	{
		loaded = true;
		Host.Print("AdMob: interstitial loaded");
	}

	public void ShowInterstitialAd()
	{
		if (!loaded)
			return;
		loaded = false;
		Host.Print("AdMob: interstitial shown");
	}
}
