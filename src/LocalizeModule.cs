using System.Collections.Generic;

/// <summary>
/// A localized text's parts for each language.
/// </summary>
public class LocalizeModule
{
	private readonly Dictionary<string, List<LocalizationNode>> keys = new Dictionary<string, List<LocalizationNode>>();

	/// <summary>
	/// The language's parts; a text starts with one empty part.
	/// </summary>
	public List<LocalizationNode> KeysForLanguage(string language)
	{
		List<LocalizationNode> nodes;
		if (!keys.TryGetValue(language, out nodes))
		{
			keys[language] = nodes = new List<LocalizationNode> { new LocalizationNode() };
		}
		return nodes;
	}
}

public class LocalizationNode
{
	public string OriginalText = "";
}
