using UnityEngine;

public static class ConditionalCompile {

	/// <summary>
	/// Touches are read only when the axis input handled nothing this frame.
	/// </summary>
	public static void UpdateGamePlayButton(GamePlayButton button){
		if(!button.UpdatePC()){
			button.UpdateTouch();
		}
	}

	public static void ToggleCursor(bool visible){
		Screen.showCursor = visible;
	}
}
