using UnityEngine;

public static class LanguageDetection {

	/// <summary>
	/// The supported language named like the device's, else English.
	/// </summary>
	public static SuportedLanguages GetDeviceLanguage(){
		SuportedLanguages language;
		if(System.Enum.TryParse(Application.systemLanguage.ToString(), out language))
			return language;
		return SuportedLanguages.English;
	}
}
