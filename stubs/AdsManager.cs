// Stand-in for the ads plug-in's AdsManager (Admob, Leadbolt and Heyzap interstitials, a banner): there is no
// ad network here, so each ad and banner call is logged.
using UnityEngine;

public static class AdsManager
{
	public static void ShowAdmobInterstitial() => Debug.Log("AdsManager: Admob interstitial shown");
	public static void ShowLeadboltInterstial() => Debug.Log("AdsManager: Leadbolt interstitial shown");
	public static void ShowHeyzapInterstitial() => Debug.Log("AdsManager: Heyzap interstitial shown");
	public static void ShowBanner() => Debug.Log("AdsManager: banner shown");
	public static void HideBanner() => Debug.Log("AdsManager: banner hidden");
}
