namespace GameConst
{
	/// <summary>
	/// The guide messages of the withdraw page, and the guide counter they share (saved).
	/// </summary>
	public static class GuideMsg55
	{
		public const string GetSkinSelectQH = "GetSkinSelectQH";

		public const string GuideGH = "GuideGH";

		public const string GetSkinCoin = "GetSkinCoin";

		public const string GetSkinTime = "GetSkinTime";

		public const string TiXianGH = "TiXianGH";

		/// <summary>
		/// A guide message has been shown.
		/// </summary>
		public static bool HasMsg()
		{
			return UnityEngine.PlayerPrefs.HasKey("GuideMsg");
		}

		public static void CountAdd(int add)
		{
			UnityEngine.PlayerPrefs.SetInt("GuideCount", UnityEngine.PlayerPrefs.GetInt("GuideCount") + add);
		}

		public static bool CountEqual(int count)
		{
			return UnityEngine.PlayerPrefs.GetInt("GuideCount") == count;
		}
	}

	public static class GTextConst
	{
		/// <summary>
		/// The language key of the tip for a tap too soon after the last.
		/// </summary>
		public const string timeTooFast = "timeTooFast";
	}

	public static class LongDef
	{
		/// <summary>
		/// From this many coins a request's ad order is processed.
		/// </summary>
		public const long GuanLiAtFrom55 = 100;
	}

	/// <summary>
	/// The order states, as the withdraw items name them.
	/// </summary>
	public static class OrderItemData
	{
		public const OrderEnum redY1 = OrderEnum.red;

		public const OrderEnum redY = OrderEnum.yellow;

		public const OrderEnum redN = OrderEnum.green;

		public const OrderEnum redZ = OrderEnum.gray;
	}
}
