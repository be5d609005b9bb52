//ids of the ad networks and the store package, set before a release
public class Adpack {

	public const string AD_MOB_ID = "YOUR_ADMOB_BANNER_ID";
	public const string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string PACKAGE_NAME = "YOUR_PACKAGE_NAME";
}
