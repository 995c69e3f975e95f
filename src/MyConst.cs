public static class MyConst
{
	/// <summary>
	/// The config file in StreamingAssets that MyJson and MyUIJson read.
	/// </summary>
	public const string CFG_FILE_NAME = "config.json";

	/// <summary>
	/// The name of its copy in the persistent data folder on Android.
	/// </summary>
	public const string JSON_FILENAME = "config.json";

	/// <summary>
	/// The modules of the withdraw page: the deposit image and the withdraw image.
	/// </summary>
	public const string UI_WithceangImg = "UIWithceangImg55";

	public const string UI_WithdrawImg = "UIWithdrawImg55";
}
