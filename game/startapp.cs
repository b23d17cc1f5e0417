/*
 * Static helpers add a three-dimensional-type banner ad at the top or bottom of the screen, or
 * remove it, each through one wrapper call that can be made without an instance.
 */
using UnityEngine;

public class startapp : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static void bannerbottom()
	{
		
		// Removal later names only the position, so this BOTTOM must match the hide call.
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.THREED,StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}
	public static void bannertop()
	{
		
		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.THREED,StartApp.StartAppWrapper.BannerPosition.TOP);
	}
	public static void hidebannerbottom()
	{
		
		// Takes no banner type, only the position used when the banner was added.
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}
	public static void hidebannertop()
	{
		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.TOP);
	}
}
