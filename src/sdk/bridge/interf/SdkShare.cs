/*
 * Replays cached share-related state to a ShareAction listener. Each cache class refreshes its
 * fields first, then invokes the action once per value, tagging each value with an
 * EShareActionType. The static SdkShare class exposes the share entry points and listener
 * registration.
 */
using UnityEngine;
using sdk.bridge.imp;
using sdk.bridge.proxy;

namespace sdk.bridge.interf
{
    internal partial class StateChageCache
    {
        private bool _fissionSwitchOpenCache;
        private bool _crossSwitchOpenCache;
        private double _withdrawBalanceCache;

        public void Call(ShareAction action)
        {
            // This runs before any action call, so the values handed to the listener are the ones
            // left by the refresh.
            RefreshWithCache();
            // Booleans reach the listener as numbers; for example, an open fission switch is
            // passed as 1 and a closed one as 0.
            action(EShareActionType.FissionSwitchCache, _fissionSwitchOpenCache ? 1 : 0);
            action(EShareActionType.CrossSwitchCache, _crossSwitchOpenCache ? 1 : 0);
            action(EShareActionType.WithdrawBalanceCache, _withdrawBalanceCache);
        }
    }

    internal partial class IconAnimCache
    {
        private int _animTypeCache;

        public void Call(ShareAction action)
        {
            RefreshWithCache();
            action(EShareActionType.PlayIconAnimation, _animTypeCache);
        }
    }

    internal partial class RewardAnimCache
    {
        private int _rewardTypeCache;
        private double _rewardVal;
        private bool _hasCall;

        public void Call(ShareAction action)
        {
            RefreshWithCache();
            // This single call carries two values, the reward type and the amount.
            action(EShareActionType.PlayRewardAnimation, _rewardTypeCache, _rewardVal);
            // The flag is set and the type cache cleared only after the action returns, so the
            // listener still sees the cached type.
            _hasCall = true;
            ClearTypeCache();
        }
    }
    
    public class SdkShare
    {
        public static void CheckShare()
        {
        }
        
        public static void EnterShare(int from)
        {
        }

        public static void setMainGameAndBaseWithdrawThreshold(int mainGameID, double thresholdMoney, double money2Coin)
        {
        }

        public static void setFissionGameWithIDs(int[] gameIDs)
        {
        }

        public static void AddListener(ShareAction action)
        {
        }

        public static void RemoveListener(ShareAction action)
        {
        }
    }
}
