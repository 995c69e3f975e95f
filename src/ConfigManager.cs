using System.IO;
using UnityEngine;

public static class ConfigManager
{
	/// <summary>
	/// The text of a config file from StreamingAssets, or from the persistent data folder.
	/// </summary>
	public static string Load(string name, bool fromStreamingAssets)
	{
		string folder = fromStreamingAssets ? Application.streamingAssetsPath : Application.persistentDataPath;
		return File.ReadAllText(Path.Combine(folder, name));
	}
}
