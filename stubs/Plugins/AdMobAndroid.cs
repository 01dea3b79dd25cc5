// Stand-in of the Prime31 AdMob plugin for Android (not the plugin itself): keeps whether a banner is shown;
// a created banner is reported as received at once.
using System;

public enum AdMobAndroidAd { phone320x50 }

public enum AdMobAdPlacement { TopCenter }

public static class AdMobAndroid
{
	public static bool bannerShown { get; private set; }

	public static void init(string publisherId) { }

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerShown = true;
		AdMobAndroidManager.ReceivedAd();
	}

	public static void destroyBanner() { bannerShown = false; }
}

/// <summary>The events the plugin reports through; only this stand-in raises them.</summary>
public static class AdMobAndroidManager
{
	public static event Action receivedAdEvent;
#pragma warning disable 67 // the listener subscribes; no ad is clicked here
	public static event Action leavingApplicationEvent;
#pragma warning restore 67

	internal static void ReceivedAd() { if (receivedAdEvent != null) receivedAdEvent(); }
}
