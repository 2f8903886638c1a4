public class MainMenuView {
	/// <summary>
	/// When true, a demo build's loading screen skips the interstitial.
	/// </summary>
	public static bool firstTimeNoAds = false;
}
