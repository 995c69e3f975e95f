using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs under "Cfg". Music and sound start on.
/// </summary>
public class Cfg
{
	public static readonly Cfg I = new Cfg();

	private static readonly Dictionary<string, string> defaults = new Dictionary<string, string>
	{
		{ "hasMusic", "1" },
		{ "hasVoice", "1" }
	};

	private Dictionary<string, string> data;

	private Cfg()
	{
		data = JsonConvert.DeserializeObject<Dictionary<string, string>>(PlayerPrefs.GetString("Cfg", "{}"));
	}

	public string GetString(string key)
	{
		string value;
		return data.TryGetValue(key, out value) || defaults.TryGetValue(key, out value) ? value : "";
	}

	public int GetInt(string key)
	{
		int value;
		return int.TryParse(GetString(key), out value) ? value : 0;
	}

	public void SetString(string key, string value)
	{
		data[key] = value;
	}

	public void SetInt(string key, int value)
	{
		data[key] = value.ToString();
	}

	public void DataSave()
	{
		PlayerPrefs.SetString("Cfg", JsonConvert.SerializeObject(data));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Every setting goes back to its default, saved at once.
	/// </summary>
	public void DataReset()
	{
		data = new Dictionary<string, string>();
		DataSave();
	}
}
