using System;

public enum AdOptType
{
	@base,
	Jewel,
	Bonus
}

public enum AdT
{
	Baoxiang
}

/// <summary>
/// Rewards through the ad SDK.
/// </summary>
public static class Ad
{
	/// <summary>
	/// Shows the ad for the reward (count of diamonds or items); onSuccess runs when it rewards,
	/// onFail when it fails, onClose after either.
	/// </summary>
	public static void PlayAd(AdOptType type, string reason, int count, Action onSuccess, Action onFail, Action onClose, bool isForce)
	{
		AdSdk.Show(type + ":" + count, reason, onSuccess, onFail);
		if (onClose != null)
		{
			onClose();
		}
	}

	/// <summary>
	/// Gives the reward with no ad.
	/// </summary>
	public static void NoAdPlay(AdOptType type, string reason, Action cb)
	{
		cb();
	}
}

/// <summary>
/// Shows the ad behind a reward tip.
/// </summary>
public class AdTipCtrl
{
	public void ShowAd(AdT type, string name, Action onReward, Action onFail)
	{
		AdSdk.Show(type + ":" + name, "", onReward, onFail);
	}
}
