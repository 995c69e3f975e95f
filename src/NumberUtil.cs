using FenvoVan.ConfigHub;

public static class NumberUtil
{
	/// <summary>
	/// The number in the text, 0 when there is none.
	/// </summary>
	public static int ToInt(string text)
	{
		int value;
		return int.TryParse(text, out value) ? value : 0;
	}

	public static string ShortNumber(int value)
	{
		return CurrencyDefine.GetCurrencyShortString(value, 1);
	}
}
