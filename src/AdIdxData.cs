using System;
using System.Collections.Generic;

/// <summary>
/// One entry of the config's AD_IDX: the ad keys to choose from.
/// </summary>
[Serializable]
public class AdIdxData
{
	public List<string> advertRandKey;
}
