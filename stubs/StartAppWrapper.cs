// Stand-in for the StartApp ads SDK's wrapper: there is no ad network here, so it keeps and logs which
// banners show, and no exit ad ever takes the back key.
using System.Collections.Generic;
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { THREED }
		public enum BannerPosition { BOTTOM, TOP }

		static readonly SortedSet<BannerPosition> banners = new SortedSet<BannerPosition>();

		public static void loadAd() => Debug.Log("StartApp: ad loaded");

		public static void addBanner(BannerType type, BannerPosition position)
		{
			banners.Add(position);
			LogBanners();
		}

		public static void removeBanner(BannerPosition position)
		{
			banners.Remove(position);
			LogBanners();
		}

		public static bool onBackPressed(string gameObjectName) => false;

		static void LogBanners() => Debug.Log("StartApp: banners showing: " + (banners.Count == 0 ? "none" : string.Join(", ", banners)));
	}
}
