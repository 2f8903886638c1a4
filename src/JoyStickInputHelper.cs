using System;
using UnityEngine;

public static class JoyStickInputHelper {

	public static bool IsSHIELD{
		get{return Connected("SHIELD");}
	}

	public static bool SamsungController{
		get{return Connected("Samsung");}
	}

	/// <summary>
	/// iOS names its game controllers by profile: "[basic,...]" or "[extended,...]".
	/// </summary>
	public static bool IOSControllerConnected{
		get{return Connected("[basic") || Connected("[extended");}
	}

	static bool Connected(string namePart){
		foreach(string joystick in Input.GetJoystickNames()){
			if(joystick.IndexOf(namePart, StringComparison.OrdinalIgnoreCase) >= 0){
				return true;
			}
		}
		return false;
	}
}
