using System;

/// <summary>
/// Addresses on the game's server. The server is set by the GAME_SERVER_URL setting and is this
/// machine unless it says otherwise.
/// </summary>
public static class NetAddress
{
	public static string Host
	{
		get { return Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:5085"; }
	}

	public static string Url(string path)
	{
		return Host.TrimEnd('/') + "/" + path.TrimStart('/');
	}
}
