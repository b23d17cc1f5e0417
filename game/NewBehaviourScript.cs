/*
 * Calls AdsManager.ShowBanner on start and draws three immediate-mode test buttons each frame,
 * each calling a different AdsManager interstitial method when clicked.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    void Start()
    {
        AdsManager.ShowBanner();
    }

    void Update()
    {
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(0f, 0f, 100f, 100f), "Admob Interstial"))
        {
            AdsManager.ShowAdmobInterstitial();
        }
        if (GUI.Button(new Rect(0f, 120f, 100f, 100f), "leadbolt"))
        {
            AdsManager.ShowLeadboltInterstial();
        }
        if (GUI.Button(new Rect(0f, 240f, 100f, 100f), "hyzape"))
        {
            AdsManager.ShowHeyzapInterstitial();
        }
    }
}
