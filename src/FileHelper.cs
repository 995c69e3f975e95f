using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Stored records, kept as JSON in PlayerPrefs.
/// </summary>
public static class FileHelper
{
	public static FileData<T> Data<T>(string key)
	{
		return new FileData<T>(key);
	}
}

public class FileData<T>
{
	private readonly string key;

	public FileData(string key)
	{
		this.key = key;
	}

	/// <summary>
	/// True, with the record in value, when one is stored; value is left as it was otherwise.
	/// </summary>
	public bool SureData(ref T value)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return false;
		}
		value = JsonConvert.DeserializeObject<T>(PlayerPrefs.GetString(key));
		return true;
	}
}
