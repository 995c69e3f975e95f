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
}
