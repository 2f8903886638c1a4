public class PlayerType {

	/// <summary>
	/// These names become texture paths, such as Characters/Archer.
	/// </summary>
	public enum CharacterType {
		Fighter,
		Archer,
		Wizard
	}
}
