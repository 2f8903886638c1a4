using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The stand-in engine and the game's flags are static: each test starts from a clean state.
/// </summary>
public abstract class EngineTest {

	protected EngineTest(){
		PlayerPrefs.DeleteAll();
		Input.touches = new Touch[0];
		Input.joystickNames = new string[0];
		Screen.showCursor = true;
		GConst.DemoBuild = GConst.GameFirstLaunchedPromoPeriodIOS = GConst.OuyaBuild = false;
		GConst.AmazonStreamingBox = GConst.GameStickBuild = GConst.SamsungBuild = false;
		MainMenuView.firstTimeNoAds = false;
		Language.Instance.CurrentLanguage = SystemLanguage.English;
	}
}
