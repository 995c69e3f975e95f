using UnityEngine;

/// <summary>
/// Translation for the localized texts; the words come from the config's language table, through
/// the LanguageManager.
/// </summary>
public class LocalizationManager
{
	public static readonly LocalizationManager Instance = new LocalizationManager();

	public LocalizationLanguage CurrentLanguage = new ChineseLanguage();

	public static string GetCurrentLanguage()
	{
		return Instance.CurrentLanguage.code;
	}

	/// <summary>
	/// Fills every localized text below the transform.
	/// </summary>
	public void AddTransform(Transform transform)
	{
		foreach (LocalizationText text in transform.GetComponentsInChildren<LocalizationText>(true))
		{
			text.UpdateText();
		}
	}

	public string Translate(string key)
	{
		return LanguageManager.Instance().Language(key);
	}

	/// <summary>
	/// True when the language table has the key.
	/// </summary>
	public bool IsValid(string key)
	{
		return key != null && MyUIJson.config.language.ContainsKey(key);
	}
}
