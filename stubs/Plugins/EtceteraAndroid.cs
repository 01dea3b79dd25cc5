// Stand-in of the Prime31 Etcetera plugin for Android (not the plugin itself): prints what it would show.
using UnityEngine;

public static class EtceteraAndroid
{
	public static void askForReviewNow(string title, string message, bool isAmazonAppStore) { Debug.Log("Review prompt: " + title + " - " + message); }
	public static void showWebView(string url) { Debug.Log("WebView: " + url); }
}
