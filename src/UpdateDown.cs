using DG.Tweening;
using FenvoVan.ConfigHub;
using UnityEngine;

/// <summary>
/// The loading step: the user's agreement and the progress bar of the loading screen.
/// </summary>
public class UpdateDown
{
	public static bool isChecked;

	public static bool isDone;

	public static string softVersion2 = "1.0.0";

	/// <summary>
	/// The loading progress the bar shows, from 0 to 1.
	/// </summary>
	public static float progress;

	public static UpdateDown Instance()
	{
		return Singleton<UpdateDown>.GetInstance();
	}

	/// <summary>
	/// Reads the saved agreement, under the key the loading screen writes it.
	/// </summary>
	public static void IsUserCheck()
	{
		isChecked = PlayerPrefs.GetInt("PlayGame_UserAgree" + SystemInfo.deviceUniqueIdentifier + softVersion2) == 1;
	}

	public static bool IsAllReady()
	{
		return progress >= 1f;
	}

	public static void Log(string msg)
	{
		Debug.Log("[UpdateDown] " + msg);
	}

	/// <summary>
	/// Fills the loading screen's bar and its percentage over a second.
	/// </summary>
	public void ShowSlider()
	{
		UILoading55 ui = (UILoading55)UISystem.Instance.Get("UILoading55");
		progress = 0f;
		DOTween.To(() => progress, delegate(float x)
		{
			progress = x;
			ui.progress.fillAmount = x;
			ui.progressText.text = Mathf.Floor(x * 100f) + "%";
		}, 1f, 1f);
	}
}
