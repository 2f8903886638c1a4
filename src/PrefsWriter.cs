using UnityEngine;

public static class PrefsWriter {

	/// <summary>
	/// The saved float or int, or defaultValue when the key was never saved.
	/// </summary>
	public static T GetValue<T>(string key, T defaultValue){
		if(!PlayerPrefs.HasKey(key)){
			return defaultValue;
		}
		if(typeof(T) == typeof(float)){
			return (T)(object)PlayerPrefs.GetFloat(key);
		}
		return (T)(object)PlayerPrefs.GetInt(key);
	}
}
