// Stand-in for the Heyzap ads SDK (ads, not rebuilt): an interstitial is only announced.
using System;

public static class HZInterstitialAd {
	public static void show(string tag) { Console.WriteLine("interstitial shown: " + tag); }
}
