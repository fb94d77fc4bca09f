using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Game texts by id in the current language, read from an XML resource where each text element
/// holds one child per SuportedLanguages name.
/// </summary>
public static class TextManager {

	public static SuportedLanguages currentLanguage = SuportedLanguages.English;

	// A button label fits this many characters at its normal size.
	const int buttonCharacters = 12;

	static Dictionary<string, string> texts = new Dictionary<string, string>();

	/// <summary>
	/// Unknown names fall back to English.
	/// </summary>
	public static void SetCurrentLanguage(string language){
		if(!System.Enum.TryParse(language, out currentLanguage))
			currentLanguage = SuportedLanguages.English;
	}

	/// <summary>
	/// Keeps the texts of the current language only, so the language must be set first.
	/// </summary>
	public static void ReadXML(string resource){
		XmlDocument xml = new XmlDocument();
		xml.LoadXml((Resources.Load(resource) as TextAsset).text);
		texts.Clear();
		foreach(XmlNode text in xml.DocumentElement.SelectNodes("text")){
			texts[text.Attributes["id"].Value] = text[currentLanguage.ToString()].InnerText;
		}
	}

	/// <summary>
	/// maxLineWidth -1 keeps the text on one line, characterSize 0 keeps the mesh's own size, and
	/// changeFont puts the given font on the mesh.
	/// </summary>
	public static void GetTextWithFormatedMesh(string id, TextMesh mesh, Font font, float maxLineWidth, float characterSize, bool changeFont){
		mesh.text = texts[id];
		if(characterSize > 0)
			mesh.characterSize = characterSize;
		if(changeFont)
			mesh.font = font;
	}

	/// <summary>
	/// Shrinks a label longer than its button holds, so it keeps the button's width.
	/// </summary>
	public static void ResizeMesh(TextMesh mesh){
		if(mesh.text.Length > buttonCharacters)
			mesh.characterSize = mesh.characterSize * buttonCharacters / mesh.text.Length;
	}
}
