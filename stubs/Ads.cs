// Stand-ins for the ad networks' SDKs (ad services are not rebuilt here). There is no network: each call
// that would put an ad on the screen prints one line naming the network and what it shows, and a readiness
// call answers true only for an ad that was loaded, fetched or initialised and not shown since.
using System;
using UnityEngine;

// One ad that a network holds ready until it is shown.
class AdSlot {
	readonly string line;
	public bool ready;

	public AdSlot(string line) { this.line = line; }

	public void Show() {
		if (ready) Console.WriteLine(line);
		ready = false;
	}
}

public class InterstitialAdTest : MonoBehaviour {
	static readonly AdSlot slot = new AdSlot("Facebook: shows an interstitial");

	public void LoadInterstitial() { slot.ready = true; }
	public void ShowInterstitial() { slot.Show(); }
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static readonly AdSlot slot = new AdSlot("Unity Ads: shows a video ad");

		public static void Initialize(string gameId) { slot.ready = true; }
		public static bool IsReady() { return slot.ready; }
		public static void Show() { slot.Show(); }
	}
}

namespace admob {
	public enum AdSize { SmartBanner }

	public enum AdPosition { TOP_CENTER }

	public class Admob {
		static readonly Admob instance = new Admob();
		readonly AdSlot interstitial = new AdSlot("AdMob: shows an interstitial");

		public static Admob Instance() { return instance; }

		public void initAdmob(string bannerId, string interstitialId) { }
		public void removeBanner(string name) { }

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name) {
			Console.WriteLine("AdMob: shows the " + size + " banner " + name + " at " + position);
		}

		public void loadInterstitial() { interstitial.ready = true; }
		public bool isInterstitialReady() { return interstitial.ready; }
		public void showInterstitial() { interstitial.Show(); }
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void init() { }
		public static void loadAd() { }
		public static void showSplash() { Console.WriteLine("StartApp: shows a splash ad"); }
	}
}

namespace Heyzap {
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd {
		static readonly AdSlot slot = new AdSlot("Heyzap: shows an interstitial");

		public static void fetch(string tag) { slot.ready = true; }
		public static bool IsAvailable() { return slot.ready; }
		public static void Show() { slot.Show(); }
	}
}

namespace ChartboostSDK {
	public enum CBLocation { HomeScreen }

	public static class Chartboost {
		public static void showInterstitial(CBLocation location) {
			Console.WriteLine("Chartboost: shows an interstitial at " + location);
		}
	}
}
