// Stand-in for the ad SDK, which is not here: an ad shows at once and reports the reward, or the
// failure when a test has set fail. It keeps the ads shown.
using System;
using System.Collections.Generic;

public static class AdSdk
{
    public static bool fail;
    public static readonly List<(string placement, string reason)> shown = new List<(string, string)>();

    public static void Show(string placement, string reason, Action onReward, Action onFail)
    {
        shown.Add((placement, reason));
        if (fail) onFail?.Invoke();
        else onReward?.Invoke();
    }
}
