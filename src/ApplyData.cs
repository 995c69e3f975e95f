using UnityEngine;

/// <summary>
/// The player's saved switches.
/// </summary>
public class ApplyData
{
	private static ApplyData instance;

	public static ApplyData Instance()
	{
		if (instance == null)
		{
			instance = new ApplyData();
		}
		return instance;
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
