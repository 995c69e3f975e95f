using System;
using System.Collections.Generic;

/// <summary>
/// The games of each amusement park, from the config.
/// </summary>
public static class GameCollection
{
	public static CollectionData GetCollectionData(int parkId)
	{
		return MyJson.config.collection[parkId];
	}
}

[Serializable]
public class CollectionData
{
	public List<int> gameId;
}
