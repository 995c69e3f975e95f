namespace FenvoVan.ConfigHub
{
	public static class CurrencyDefine
	{
		private static readonly string[] units = { "", "K", "M", "B", "T" };

		/// <summary>
		/// The amount in thousands, millions and so on, with at most the given decimals: 1500 is
		/// "1.5K".
		/// </summary>
		public static string GetCurrencyShortString(double value, int digits)
		{
			int unit = 0;
			while (value >= 1000 && unit < units.Length - 1)
			{
				value /= 1000;
				unit++;
			}
			return value.ToString("0." + new string('#', digits)) + units[unit];
		}
	}
}
