using UnityEngine;

/// <summary>
/// A copy of one touch's position and phase, filled by InputGUI.touches.
/// </summary>
public struct TouchGUI {
	public Vector2 position;
	public TouchPhase phase;
}
