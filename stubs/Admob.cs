// Stand-in for the AdMob ad plugin, written here; it is not the plugin. It shows no ads: it prints
// a line where the banner would show or hide and where an interstitial would show.
using UnityEngine.SceneManagement;

public static class AdmobVNTIS
{
	static bool shown;

	public static void _showBanner() => Banner(true);
	public static void _hideBanner() => Banner(false);

	static void Banner(bool show)
	{
		if (show != shown) SceneHost.Report(show ? "ad: banner shown" : "ad: banner hidden");
		shown = show;
	}
}

public static class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately() => SceneHost.Report("ad: interstitial shown");
}
