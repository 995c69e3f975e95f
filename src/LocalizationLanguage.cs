/// <summary>
/// A language the texts can be shown in, known by its code.
/// </summary>
public class LocalizationLanguage
{
	public readonly string code;

	public LocalizationLanguage(string code)
	{
		this.code = code;
	}
}

public class ChineseLanguage : LocalizationLanguage
{
	public const string LANG_CODE = "zh-CN";

	public ChineseLanguage() : base(LANG_CODE)
	{
	}
}
