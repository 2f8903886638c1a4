/// <summary>
/// These names are shown as the monster's name and used in texture paths.
/// </summary>
public enum MonsterType {
	Walker,
	Flyer,
	Giant
}
