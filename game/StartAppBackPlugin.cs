/*
 * Loads a StartApp ad on start, then quits when Escape is released and
 * StartAppWrapper.onBackPressed, given this object's name, returns false.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(gameObject.name))
        {
            exit();
        }
    }

    private void exit()
    {
        Application.Quit();
    }
}
