/*
 * Every frame, reads PlayerPrefs integer flags and turns each set flag into banner or interstitial
 * calls on AdsManager or the assigned AdManager. It then resets the flag so each request is
 * handled once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class myad : MonoBehaviour {


	public AdManager ad;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A hide request takes priority; the banner flag is only checked and cleared in frames
		// without one.
		if (PlayerPrefs.GetInt ("bannerHide") == 1) {
			AdsManager.HideBanner();
			PlayerPrefs.SetInt("bannerHide",0);
		}else
		{
			if (PlayerPrefs.GetInt ("banner") == 1) {
				AdsManager.ShowBanner ();
			}
			PlayerPrefs.SetInt("banner",0);
		}




		// This flag is inverted. A missing key reads as 0, so one interstitial shows, and then 1
		// blocks further shows until something stores 0 again.
		if (PlayerPrefs.GetInt ("ad") == 0) 
		{
			AdsManager.ShowAdmobInterstitial();
			PlayerPrefs.SetInt("ad",1);
		}

		if (PlayerPrefs.GetInt ("pause") == 1) 
		{
			AdsManager.ShowHeyzapInterstitial();
			AdsManager.ShowAdmobInterstitial();
			AdsManager.ShowBanner();
			PlayerPrefs.SetInt("pause",0);
		}

		if (PlayerPrefs.GetInt ("fail") == 1) 
		{
			AdsManager.ShowAdmobInterstitial();
			AdsManager.ShowBanner();
			PlayerPrefs.SetInt("fail",0);
		}

		if (PlayerPrefs.GetInt ("complete") == 1) 
		{
			AdsManager.ShowAdmobInterstitial();
			PlayerPrefs.SetInt("complete",0);
		}

		

		if (PlayerPrefs.GetInt ("unity") == 1) 
		{
			ad.ShowAd (string.Empty);
			PlayerPrefs.SetInt("unity",0);
		}
	}


}
