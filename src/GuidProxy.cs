using System;
using UnityEngine;

public static class GuidProxy
{
	/// <summary>
	/// Each guide triggers once for a player: the first time it is saved as shown and cb runs.
	/// </summary>
	public static void TriggerGuide(uint guideId, Action cb, int step)
	{
		if (PlayerPrefs.GetInt("Guide" + guideId) != 0)
		{
			return;
		}
		PlayerPrefs.SetInt("Guide" + guideId, 1);
		PlayerPrefs.Save();
		if (cb != null)
		{
			cb();
		}
	}
}
