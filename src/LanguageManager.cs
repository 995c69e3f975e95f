using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Translates keys with the language table of the config (UIConfigData.language).
/// </summary>
public class LanguageManager
{
	private static LanguageManager instance;

	public static LanguageManager Instance()
	{
		if (instance == null)
		{
			instance = new LanguageManager();
		}
		return instance;
	}

	/// <summary>
	/// The current language: the name of a field of the language table's entries.
	/// </summary>
	public string currLanguage = "English";

	/// <summary>
	/// The languages the game's server supports.
	/// </summary>
	public List<SupportLanguage> SupportLanguages
	{
		get { return UserInfo.mySelf.gameAddress.supportLanguages; }
	}

	/// <summary>
	/// The key's text in the current language; the key itself when the table has none.
	/// </summary>
	public string Language(string key)
	{
		language entry;
		if (MyUIJson.config == null || MyUIJson.config.language == null || !MyUIJson.config.language.TryGetValue(key, out entry))
		{
			return key;
		}
		FieldInfo field = typeof(language).GetField(currLanguage);
		string text = field != null ? (string)field.GetValue(entry) : null;
		return string.IsNullOrEmpty(text) ? key : text;
	}
}
