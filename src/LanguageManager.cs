using System.Collections.Generic;
using System.Reflection;
using FenvoVan.ConfigHub;

/// <summary>
/// Translates keys with the language table of the config (UIConfigData.language).
/// </summary>
public class LanguageManager
{
	public static LanguageManager Instance()
	{
		return Singleton<LanguageManager>.GetInstance();
	}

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
		if (!MyUIJson.config.language.TryGetValue(key, out entry))
		{
			return key;
		}
		string text = (string)Column().GetValue(entry);
		return string.IsNullOrEmpty(text) ? key : text;
	}

	/// <summary>
	/// The table's column whose deviceLanguageCode is the current language's code; English when
	/// none is.
	/// </summary>
	private FieldInfo Column()
	{
		language codes;
		if (MyUIJson.config.language.TryGetValue("deviceLanguageCode", out codes))
		{
			foreach (FieldInfo field in typeof(language).GetFields())
			{
				if ((string)field.GetValue(codes) == LocalizationManager.GetCurrentLanguage())
				{
					return field;
				}
			}
		}
		return typeof(language).GetField("English");
	}
}
