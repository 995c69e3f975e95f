using FenvoVan.ConfigHub;
using UnityEngine;

/// <summary>
/// The running game: the level played, its theme and the stars of the stage.
/// </summary>
public class GameController
{
	public static GameController GetInstance()
	{
		return Singleton<GameController>.GetInstance();
	}

	public PlayData PlayData = new PlayData();

	public int currentTheme;

	public int allStarNum;

	public void RefreshTheme(int theme)
	{
		currentTheme = theme;
	}

	/// <summary>
	/// Adds num money of the type (1 coins, 2 diamonds) won in the stage.
	/// </summary>
	public void GainMoney(int num, int type)
	{
		PlayerProxy.AddMoney(num, type, "level-" + PlayData.level, TDConstant.CURRENCY_TYPE.JINBI);
	}

	/// <summary>
	/// Goes on to the next stage: the stars start again and the level is saved.
	/// </summary>
	public void OnGameOverNext()
	{
		allStarNum = 0;
		PlayerPrefs.SetInt("level", PlayData.level);
		PlayerPrefs.Save();
	}
}

public class PlayData
{
	public int level = PlayerPrefs.GetInt("level", 1);
}
