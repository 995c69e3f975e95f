using System.Collections.Generic;

/// <summary>
/// The signed-in player.
/// </summary>
public class UserInfo
{
	public static UserInfo mySelf = new UserInfo();

	public GameAddress gameAddress = new GameAddress();

	public string localLanguage = ChineseLanguage.LANG_CODE;

	public int amusementParkId = 1;

	/// <summary>
	/// The player has not played the dressing mini-game yet.
	/// </summary>
	public bool firstPlayMeDressing = true;

	/// <summary>
	/// The skins whose pieces the player has exchanged before.
	/// </summary>
	public List<int> exchangedSkins = new List<int>();

	public bool HasSkinExchangeChild(int skinNo)
	{
		return exchangedSkins.Contains(skinNo);
	}

	/// <summary>
	/// Applies the player's local language to the texts; with isRefresh the shown screens show it
	/// at once.
	/// </summary>
	public void RefreshRb(bool isRefresh)
	{
		LocalizationManager.Instance.CurrentLanguage = localLanguage == ChineseLanguage.LANG_CODE ? new ChineseLanguage() : new LocalizationLanguage(localLanguage);
		if (isRefresh)
		{
			UIManager.GetInstance().RefreshUI(string.Empty);
		}
	}
}

/// <summary>
/// What the server tells of the game's addresses: the languages it supports.
/// </summary>
public class GameAddress
{
	public List<SupportLanguage> supportLanguages = new List<SupportLanguage>();
}

public class SupportLanguage
{
	public string Code;

	public string Timezone;
}
