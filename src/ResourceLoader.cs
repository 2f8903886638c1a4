using UnityEngine;

public static class ResourceLoader {

	public static Texture LoadTexture(string path){
		return Resources.Load(path) as Texture;
	}

	public static Texture LoadCharacterTexture(PlayerType.CharacterType characterType, bool thumbnail){
		// Archer with a thumbnail gives Characters/Archer_Thumb; the result is null when no
		// Texture loads.
		return LoadTexture("Characters/" + characterType + (thumbnail ? "_Thumb" : ""));
	}
}
