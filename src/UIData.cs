using System.Collections.Generic;

/// <summary>
/// The game's shared UI state.
/// </summary>
public static class UIData
{
	public static List<AdIdxData> advertIds;

	public static string advertKey;

	public static void SetAdvertIdFun55(List<AdIdxData> adIdx)
	{
		advertIds = adIdx;
	}

	public static void SetAdvertFun55(string key)
	{
		advertKey = key;
	}
}
