using System;
using System.Collections.Generic;

/// <summary>
/// Dictionary enumeration order is unspecified; toolDataKeyList is a separate array with its own
/// order.
/// </summary>
[Serializable]
public class ConfigData
{
	public Dictionary<int, toolData> toolData;

	public int[] toolDataKeyList;

	public List<AdIdxData> AD_IDX;

	public Dictionary<int, CollectionData> collection;

	public List<SkinExchange> exchange_skin;

	public List<SkinGroup> skinGroup;

	public List<object> childLevelData;
}

/// <summary>
/// A page of the withdraw screen, with its shop background.
/// </summary>
[Serializable]
public class SkinGroup
{
	public string ShangDian;
}
