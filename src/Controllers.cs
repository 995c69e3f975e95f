using System.Collections.Generic;
using UnityEngine;

public static class Controllers
{
	public static ItemController itemController = new ItemController();
}

/// <summary>
/// The player's owned items.
/// </summary>
public class ItemController
{
	public readonly Dictionary<int, SkinItem> skins = new Dictionary<int, SkinItem>();

	/// <summary>
	/// The owned skin, or null.
	/// </summary>
	public SkinItem GetSkin(int skinNo)
	{
		SkinItem skin;
		skins.TryGetValue(skinNo, out skin);
		return skin;
	}
}

public class SkinItem
{
	public SkinConfig skin = new SkinConfig();

	public object localData;

	public Sprite iconTexture;
}

public class SkinConfig
{
	/// <summary>
	/// The skin's name key in the language table.
	/// </summary>
	public string key;
}
