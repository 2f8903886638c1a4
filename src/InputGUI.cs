using System.Collections.Generic;
using UnityEngine;

public static class InputGUI {

	/// <summary>
	/// Builds a fresh list on each read, which is empty when there are no touches.
	/// </summary>
	public static List<TouchGUI> touches{
		get{
			List<TouchGUI> list = new List<TouchGUI>();
			foreach(Touch touch in Input.touches){
				list.Add(new TouchGUI{position = touch.position, phase = touch.phase});
			}
			return list;
		}
	}
}
