/// <summary>
/// Compile-time settings shared by the whole game: its numeric ID, names, ad unit and app IDs, the
/// in-app purchase ID and outbound store and social links. Every member is const except AM_SLB, so
/// most values are fixed when the code is built.
/// </summary>
public static class Config
{
	public const string S_K = "YOUR_SECRET_KEY";

	/// <summary>
	/// The only non-const member, so code can change it at run time; it starts as false.
	/// </summary>
	public static bool AM_SLB;

	public const float AM_MDBA = 60f;

	public const string APP_VERSION = "1.24";

	public const string UPDT_DT = "23 May 2023";

	/// <summary>
	/// Being const, this value is copied into callers when they compile, so changing it means
	/// rebuilding them.
	/// </summary>
	public const int THIS_GAME_ID = 16;

	public const string GAME_NAME_STR = "REAL SNOOKER 3D";

	public const string PRODUCT_NAME_STR = "Real Snooker 3D";

	public const string AM_AND_APP_ID = "YOUR_ADMOB_ANDROID_APP_ID";

	public const string AM_AND_AD_ID_BANNER = "YOUR_ADMOB_ANDROID_BANNER_ID";

	public const string AM_AND_AD_ID_INTERS = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";

	public const string AM_AND_AD_ID_REWARD = "";

	public const string AM_IOS_APP_ID = "YOUR_ADMOB_IOS_APP_ID";

	public const string AM_IOS_AD_ID_BANNER = "YOUR_ADMOB_IOS_BANNER_ID";

	public const string AM_IOS_AD_ID_INTERS = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";

	public const string AM_IOS_AD_ID_REWARD = "";

	public const string IAP_ID_removeAds = "real_snooker_3d_remove_ads";

	public const string URL_GAME = "market://details?id=com.eivaagames.RealSnooker3D";

	public const string URL_EG_WEBSITE = "https://www.eivaagames.example/";

	public const string URL_PRIVACY_POLICY = "https://www.eivaagames.example/company/privacy-policy";

	public const string URL_TWITTER = "https://twitter.com/eivaagames";

	public const string URL_YOUTUBE = "https://www.youtube.com/eivaagames";

	public const string URL_IOS_RATE_SUFFIX = "?ls=1&mt=8&action=write-review";

	public const string URL_FB_PAGE = "fb://page/000000000000";

	public const string URL_GMG_STORE = "market://search?q=pub:TorvevanGames";
}
