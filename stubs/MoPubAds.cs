// Stand-in for the ad service: it shows no ad, only logs each call.
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds {
	public static string _bannerAdUnitId = "banner", _interstitialOnGpEndId = "game-end", _interstitialOnExit = "exit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) => Debug.Log("Ads: init banner " + adUnitId + " at " + position);
	public static void loadAd(string adUnitId) => Debug.Log("Ads: load " + adUnitId);
	public static void showBanner() => Debug.Log("Ads: show banner");
	public static void showAd(string adUnitId) => Debug.Log("Ads: show " + adUnitId);
}
