using UnityEngine;

/// <summary>
/// The badges of the game groups; missing art is a blank placeholder.
/// </summary>
public class IconGameCollection
{
	public static readonly IconGameCollection Instance = new IconGameCollection();

	private static Sprite GetIcon(string name, bool isBig)
	{
		return ResManager.LoadSprite("GameCollection/" + name + (isBig ? "_b" : ""), name);
	}

	public Sprite GetNewIcon(bool isBig)
	{
		return GetIcon("new", isBig);
	}

	public Sprite GetHotIcon(bool isBig)
	{
		return GetIcon("hot", isBig);
	}

	public Sprite GetChoiceIcon(bool isBig)
	{
		return GetIcon("choice", isBig);
	}

	public Sprite GetCommonlyIcon(bool isBig)
	{
		return GetIcon("commonly", isBig);
	}
}
