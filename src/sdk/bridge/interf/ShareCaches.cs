namespace sdk.bridge.interf
{
    /// <summary>
    /// The native bridge is the source of the cached values. With none here (IosClass.Create
    /// returns null) there is nothing to read, so the caches keep what they hold.
    /// </summary>
    internal partial class StateChageCache
    {
        private void RefreshWithCache()
        {
        }
    }

    internal partial class IconAnimCache
    {
        private void RefreshWithCache()
        {
        }
    }

    internal partial class RewardAnimCache
    {
        private void RefreshWithCache()
        {
        }

        /// <summary>
        /// Forgets the delivered reward so it is not played a second time.
        /// </summary>
        private void ClearTypeCache()
        {
            _rewardTypeCache = 0;
            _rewardVal = 0;
        }
    }
}
