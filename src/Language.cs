using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts from Resources/Languages/&lt;language&gt;.txt, one KEY=text a line with \n for a line break;
/// a language with no file reads English.
/// </summary>
public class Language {

	static Language instance;
	public static Language Instance{
		get{
			if(instance == null){
				instance = new Language();
			}
			return instance;
		}
	}

	private SystemLanguage currentLanguage;
	private Dictionary<string, string> texts = new Dictionary<string, string>();

	Language(){
		CurrentLanguage = SystemLanguage.English;
	}

	public SystemLanguage CurrentLanguage{
		get{return currentLanguage;}
		set{
			currentLanguage = value;
			TextAsset file = (Resources.Load("Languages/" + value) ?? Resources.Load("Languages/English")) as TextAsset;
			texts.Clear();
			foreach(string line in file.text.Split('\n')){
				int separator = line.IndexOf('=');
				if(separator > 0){
					texts[line.Substring(0, separator)] = line.Substring(separator + 1).TrimEnd('\r').Replace("\\n", "\n");
				}
			}
		}
	}

	/// <summary>
	/// A key it lacks comes back unchanged, so plain texts and numbers pass through.
	/// </summary>
	public string GetText(string key){
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
