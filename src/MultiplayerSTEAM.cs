/// <summary>
/// Adds nothing and only gives a distinct GamePlayController type.
/// </summary>
public class MultiplayerSTEAM : GamePlayController {
}
