// Stand-in for the video ads plug-in's AdManager component: there is no ad network here, so an ad is logged.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public void ShowAd(string zone) => Debug.Log("AdManager: video ad shown for zone '" + zone + "'");
}
