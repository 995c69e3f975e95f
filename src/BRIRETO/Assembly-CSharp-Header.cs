using System;

/// <summary>
/// Unity serializes these fields by name, so renaming a language field drops its stored text on
/// load.
/// </summary>
[Serializable]
public class language{
public string English; // 0x10
public string Portuguese; // 0x18
public string Malaysian; // 0x20
public string Indonesia; // 0x28
public string Thailand; // 0x30
public string Vietnam; // 0x38
public string Spanish; // 0x40
public string Russian; // 0x48
public string French; // 0x50
public string German; // 0x58
public string Hindi; // 0x60
public string Japanese; // 0x68
public string Korean; // 0x70
public string Turkish; // 0x78
public string Arabic; // 0x80
public string Filipino; // 0x88
}

[Serializable]
public class onlineTimeData{
public string idAndDate; // 0x10
public int onlineTime; // 0x18
}

[Serializable]
public class queue{
public int day; // 0x10
public int queue1; // 0x14
}
public enum themeColorEnum
{
	yellow = 0,
	green = 1,
	blue = 2,
	purple = 3,
}
/// <summary>
/// Fields are matched by name when deserialized; renaming or retyping one loses existing values.
/// </summary>
[Serializable]
public class toolData{
public int id; // 0x10
public string name; // 0x18
public string model; // 0x20
public string img; // 0x28
public int zIndex; // 0x30
public bool hasDirection; // 0x34
public string occupy; // 0x38
public bool hasCount; // 0x40
}

[Serializable]
public class userBaseData{
public string id; // 0x10
public string origin; // 0x18
public int cash; // 0x20
public string regTime; // 0x28
public int errorCount; // 0x30
}

namespace BRIRETO{
[Serializable]
public class AdsFilter{
public int type; // 0x10
public string abKey; // 0x18
public int defaultValue; // 0x20
}
public delegate void CallBack();
/// <summary>
/// Generic arity lets all six CallBack delegates share one name; choose by argument count.
/// </summary>
public delegate void CallBack<T>(T arg);
public delegate void CallBack<T, X>(T arg1, X arg2);
public delegate void CallBack<T, X, Y>(T arg1, X arg2, Y arg3);
public delegate void CallBack<T, X, Y, Z>(T arg1, X arg2, Y arg3, Z arg4);
public delegate void CallBack<T, X, Y, Z, W>(T arg1, X arg2, Y arg3, Z arg4, W arg5);
public enum FullAdsType
{
	noDouble = 0,
	noGetBox = 1,
}
public enum RewardAdsType
{
	doubleDollar = 0,
	getExtraBox = 1,
	getExtraSkin = 2,
	reduceTime = 3,
	useTool = 4,
	giftAD = 5,
}
}

namespace sdk.ad.filter{
public interface IAdFilter{
bool Filter(sdk.ad.position.AdPosition ad);
void OnShow(sdk.ad.position.AdPosition ad);
string GetRecordKey();
void Reset();
}
public delegate bool VipAction();
}

namespace sdk.bridge.interf{
public delegate void AbAction(bool isCache);
/// <summary>
/// One member for each IAdCallback method.
/// </summary>
public enum AdType
{
	AdShow = 0,
	AdReward = 1,
	AdClose = 2,
	AdFail = 3,
	AdClick = 4,
}
/// <summary>
/// Carries only the event kind, unlike IAdCallback, whose methods also receive the ad position.
/// </summary>
public delegate void AdAction(AdType type);
public interface IAbCallback{
void OnAbSuccess(string abName, bool isCache);
}
public interface IAdCallback{
void OnRewarded(int position);
void OnAdClosed(int position);
void OnAdFail(int position);
void OnAdClick(int position);
void OnAdShow(int position);
}
public interface INtpCallback{
void OnNtpGet();
}
public interface IShareCallback{
void ShowFissionRewardAnimation(int rewardType, double rewardVal);
void ShowIconAnimation(int animType);
void OnFissionSwitchStateChange(bool shareSwitchOpen, bool crossSwitchOpen, double withdrawBalance);
}
public enum ShareType
{
	RewardAnim = 0,
	IconAnim = 1,
	StateChage = 2,
}
/// <summary>
/// What a share listener is told, with the value it carries: a switch as 1 or 0, the balance, the
/// animation type, or the reward type followed by the reward value.
/// </summary>
public enum EShareActionType
{
	FissionSwitchCache = 0,
	CrossSwitchCache = 1,
	WithdrawBalanceCache = 2,
	PlayIconAnimation = 3,
	PlayRewardAnimation = 4,
}
/// <summary>
/// One action type and one or two numbers; value2 is used only by PlayRewardAnimation (the reward
/// value) and is 0 otherwise.
/// </summary>
public delegate void ShareAction(EShareActionType actionType, double value, double value2 = 0);
}
