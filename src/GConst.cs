/// <summary>
/// Build flags; this build is none of them.
/// </summary>
public static class GConst {
	public static bool DemoBuild = false;
	public static bool GameFirstLaunchedPromoPeriodIOS = false;
	public static bool OuyaBuild = false;
	public static bool AmazonStreamingBox = false;
	public static bool GameStickBuild = false;
	public static bool SamsungBuild = false;
}
