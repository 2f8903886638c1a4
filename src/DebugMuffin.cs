using UnityEngine;

public static class DebugMuffin {

	public static void LogError(string message){
		Debug.LogError(message);
	}
}
