// Stand-in for the ads plug-in's AdsManager (Admob, Leadbolt and Heyzap interstitials, a banner): there is no
// ad network here, so each ad is logged and the banner's state kept.
using UnityEngine;

public static class AdsManager
{
	public static bool bannerShowing { get; private set; }

	public static void ShowAdmobInterstitial() => Debug.Log("AdsManager: Admob interstitial shown");
	public static void ShowLeadboltInterstial() => Debug.Log("AdsManager: Leadbolt interstitial shown");
	public static void ShowHeyzapInterstitial() => Debug.Log("AdsManager: Heyzap interstitial shown");

	public static void ShowBanner()
	{
		bannerShowing = true;
		Debug.Log("AdsManager: banner shown");
	}

	public static void HideBanner()
	{
		bannerShowing = false;
		Debug.Log("AdsManager: banner hidden");
	}
}
