// Stand-in for the ad plug-ins AdMob, Unity Ads, Heyzap, AppLovin and StartApp: no network is reached.
// A load makes that network's ad ready; a show prints a line and uses it up.
using System;
using System.Collections.Generic;

class Ad {
	public bool ready;

	public void Show (string network) {
		if (ready)
			Console.WriteLine (network + " ad shown");
		ready = false;
	}
}

public static class AppLovin {
	static Ad interstitial = new Ad ();

	public static void InitializeSdk () {
	}

	public static void SetSdkKey (string key) {
	}

	public static void PreloadInterstitial () {
		interstitial.ready = true;
	}

	public static bool IsPreloadedInterstitialVideo () {
		return interstitial.ready;
	}

	public static void ShowInterstitial () {
		interstitial.Show ("AppLovin");
	}
}

namespace admob {
	public class AdSize {
		public AdSize (int width, int height) {
		}
	}

	public static class AdPosition {
		public const int TOP_LEFT = 0, TOP_CENTER = 1, BOTTOM_CENTER = 2;
	}

	public class Admob {
		static Admob instance = new Admob ();
		Ad interstitial = new Ad ();
		// Names of the native banners on screen.
		public List<string> banners = new List<string> ();

		public static Admob Instance () {
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId) {
		}

		/// <summary>
		/// Ready at once, where the AdMob plug-in loads the ad over the network and is ready only
		/// later.
		/// </summary>
		public void loadInterstitial () {
			interstitial.ready = true;
		}

		public bool isInterstitialReady () {
			return interstitial.ready;
		}

		public void showInterstitial () {
			interstitial.Show ("AdMob");
		}

		public void showNativeBannerRelative (AdSize size, int position, int marginY, string unitId, string name) {
			banners.Remove (name);
			banners.Add (name);
		}

		public void removeNativeBanner (string name) {
			banners.Remove (name);
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static Ad ad = new Ad ();

		/// <summary>
		/// Makes an ad ready at once; Unity Ads fetches ads after initializing, so IsReady turns
		/// true only later.
		/// </summary>
		public static void Initialize (string gameId) {
			ad.ready = true;
		}

		public static bool IsReady () {
			return ad.ready;
		}

		public static void Show () {
			ad.Show ("Unity Ads");
		}
	}
}

namespace Heyzap {
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options) {
		}
	}

	public static class HZInterstitialAd {
		static Ad ad = new Ad ();

		public static void Fetch () {
			ad.ready = true;
		}

		public static bool IsAvailable () {
			return ad.ready;
		}

		public static void Show () {
			ad.Show ("Heyzap");
		}
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void init () {
		}

		public static void loadAd () {
		}

		public static void showSplash () {
			Console.WriteLine ("StartApp splash shown");
		}

		public static void showAd () {
			Console.WriteLine ("StartApp ad shown");
		}
	}
}
