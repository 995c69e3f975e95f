using FenvoVan.ConfigHub;
using UnityEngine;

/// <summary>
/// The player's saved switches.
/// </summary>
public class ApplyData
{
	public static ApplyData Instance()
	{
		return Singleton<ApplyData>.GetInstance();
	}

	/// <summary>
	/// Makes sure the switch has a saved value; a new player starts with it on.
	/// </summary>
	public void Check(string key)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			PlayerPrefs.SetInt(key, 1);
			PlayerPrefs.Save();
		}
	}
}
