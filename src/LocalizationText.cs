using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a Text and fills it: entry "0" of dictText is the text, translated when it is a key
/// of the language table; every other entry k fills the placeholder {k}.
/// </summary>
public class LocalizationText : MonoBehaviour
{
	public Dictionary<string, string> dictText = new Dictionary<string, string>();

	public LocalizeModule LocalizeModule = new LocalizeModule();

	/// <summary>
	/// The text of the current language's parts.
	/// </summary>
	public string Content
	{
		get { return string.Concat(LocalizeModule.KeysForLanguage(LocalizationManager.GetCurrentLanguage()).Select(n => n.OriginalText)); }
	}

	/// <summary>
	/// The key of the text; setting it shows its translation.
	/// </summary>
	public string Key
	{
		get
		{
			string key;
			dictText.TryGetValue("0", out key);
			return key;
		}
		set
		{
			dictText.Clear();
			dictText.Add("0", value);
			UpdateText();
		}
	}

	public void UpdateText()
	{
		string text;
		dictText.TryGetValue("0", out text);
		text = Translated(text ?? "");
		foreach (KeyValuePair<string, string> pair in dictText)
		{
			text = text.Replace("{" + pair.Key + "}", pair.Value);
		}
		GetComponent<Text>().text = text;
	}

	/// <summary>
	/// Parts written into the module show on the Text.
	/// </summary>
	private void LateUpdate()
	{
		string content = Content;
		if (content != "")
		{
			GetComponent<Text>().text = content;
		}
	}

	/// <summary>
	/// Shows a text that is already translated.
	/// </summary>
	public void SetText(string text)
	{
		dictText.Clear();
		GetComponent<Text>().text = text;
	}

	private static string Translated(string key)
	{
		return LocalizationManager.Instance.IsValid(key) ? LocalizationManager.Instance.Translate(key) : key;
	}
}
