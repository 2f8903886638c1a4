namespace PelreRio.MultiplayerGameFramework.Google.Example {

	/// <summary>
	/// A live instance makes the loading screen show its disconnect button after ten seconds.
	/// </summary>
	public class MultiPlayerGC : GamePlayController {
	}
}
