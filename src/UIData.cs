using System.Collections.Generic;
using MachineGame;

/// <summary>
/// The game's shared UI state.
/// </summary>
public static class UIData
{
	public static List<AdIdxData> advertIds;

	public static string advertKey;

	public static SaveData saveData = new SaveData();

	public static RunData runData = new RunData();

	public static string toastStr;

	public static string GetMoneyStr(long money)
	{
		return money.ToString("N0");
	}

	/// <summary>
	/// The index of the current language in the config's name lists: 0 Chinese, 1 the others.
	/// </summary>
	public static int getLanguagesId()
	{
		return LocalizationManager.Instance.CurrentLanguage is ChineseLanguage ? 0 : 1;
	}

	public static void PlayAdBtnSound()
	{
		AudioControl.Instance().PlaySfx("common_button");
	}

	/// <summary>
	/// Shows a short tip: the key's text.
	/// </summary>
	public static void ToastStrTip(string key)
	{
		toastStr = LanguageManager.Instance().Language(key);
	}

	/// <summary>
	/// The order marked with the ad key in use.
	/// </summary>
	public static string ProcessAdOrder(string order)
	{
		return advertKey + "_" + order;
	}

	/// <summary>
	/// Plays the ad of the order; cb runs when it ends, rewarded or not.
	/// </summary>
	public static void PlayAdVideoFun55(string order, System.Action cb)
	{
		AdSdk.Show(order, advertKey, cb, cb);
	}

	public static void ShowMoudle(string name)
	{
		UISystem.Instance.Open(name);
	}

	public static void SetAdvertIdFun55(List<AdIdxData> adIdx)
	{
		advertIds = adIdx;
	}

	public static void SetAdvertFun55(string key)
	{
		advertKey = key;
	}
}
