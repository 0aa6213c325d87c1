// Stands in for the ad service: it shows no ad and only logs each call and its ad unit.
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds {
	public static string _bannerAdUnitId = "banner-ad-unit", _interstitialOnGpEndId = "game-end-ad-unit", _interstitialOnExit = "exit-ad-unit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) => Debug.Log("Ads: init banner " + adUnitId + " at " + position);
	public static void loadAd(string adUnitId) => Debug.Log("Ads: load " + adUnitId);
	public static void showBanner() => Debug.Log("Ads: show banner");
	public static void showAd(string adUnitId) => Debug.Log("Ads: show " + adUnitId);
}
