/*
 * Button that carries the language it selects, English unless set otherwise.
 */
using UnityEngine;

public class LanguageButton : Button {
	
	public SystemLanguage language = SystemLanguage.English;
	
}
