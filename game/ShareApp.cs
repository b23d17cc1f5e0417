/*
 * Opens the Android share sheet with a fixed subject and body by building an ACTION_SEND
 * plain-text Intent through the Java bridge and starting it from Unity's current activity.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour
{
    private string subject = "Rivals Racing Reborn Pro";
    private string body = "Rivals Racing Reborn Pro \n \n https://play.google.com/store/apps/details?id=com.zalrabex.rivals.facing.reborn.pro";

    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Each Intent setter returns the Intent itself, which is why Call is typed to
        // AndroidJavaObject; those returned references are discarded.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}
