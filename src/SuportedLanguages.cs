/// <summary>
/// Languages that GameTextXML holds; the names are the XML's element names and the saved values.
/// </summary>
public enum SuportedLanguages {English, French, German};
