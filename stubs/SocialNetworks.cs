// Stand-in for the sharing plug-in's SocialNetworks: there is no share sheet here, so what it would share is logged.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) => Debug.Log("Share: " + title + " " + url);
}
