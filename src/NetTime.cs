using System;

/// <summary>
/// The time as the game counts it.
/// </summary>
public class NetTime
{
	public static readonly NetTime Instance = new NetTime();

	/// <summary>
	/// The player's time zone, such as "UTC+08:00".
	/// </summary>
	public string tz = "UTC+08:00";

	/// <summary>
	/// Now, in seconds since 1970 (UTC).
	/// </summary>
	public long GetNowTimeByDateTime()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}
}
