public static class GameDefine
{
	/// <summary>
	/// The setting that holds the chosen language's code.
	/// </summary>
	public const string LAN_KEY = "language";
}
