using UnityEngine;

/// <summary>
/// The player's coins and diamonds, saved.
/// </summary>
public static class PlayerProxy
{
	public static int GetCoin()
	{
		return PlayerPrefs.GetInt("coin");
	}

	public static int GetDiamond()
	{
		return PlayerPrefs.GetInt("diamond");
	}

	/// <summary>
	/// Adds num coins (type 1) or diamonds (type 2) and shows the new totals.
	/// </summary>
	public static void AddMoney(int num, int type, string reason, TDConstant.CURRENCY_TYPE currencyType)
	{
		string key = type == 2 ? "diamond" : "coin";
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + num);
		PlayerPrefs.Save();
		TTTrackerProxy.TrackEvent("money." + key, reason);
		OnMoneyChange();
	}

	/// <summary>
	/// The game's top bar shows the totals again, when it is open.
	/// </summary>
	public static void OnMoneyChange()
	{
		UIGameTop55 top = UISystem.Instance.Get("UIGameTop55") as UIGameTop55;
		if (top != null)
		{
			top.RefreshJinBi();
		}
	}
}
