using System;
using System.Collections.Generic;
using FenvoVan.ConfigHub;

/// <summary>
/// Opens the game's config files and keeps what they hold.
/// </summary>
public class NetController
{
	public static NetController GetInstance()
	{
		return Singleton<NetController>.GetInstance();
	}

	public readonly Dictionary<string, string> configs = new Dictionary<string, string>();

	/// <summary>
	/// Reads the config (kept from an earlier opening unless reload) and hands its text to cb.
	/// </summary>
	public void OpenConfig(string name, bool fromStreamingAssets, Action<string> cb, bool reload)
	{
		string text;
		if (reload || !configs.TryGetValue(name, out text))
		{
			configs[name] = text = ConfigManager.Load(name, fromStreamingAssets);
		}
		if (cb != null)
		{
			cb(text);
		}
	}
}
