// Stand-in for the analytics SDK, which is not here: it keeps the events tracked and which of them
// were flushed.
using System.Collections.Generic;

public static class TTTrackerProxy
{
    public static readonly List<(string name, string value)> pending = new List<(string, string)>();
    public static readonly List<(string name, string value)> flushed = new List<(string, string)>();

    public static void TrackEvent(string name, string value) => pending.Add((name, value));

    public static void TTFlush()
    {
        flushed.AddRange(pending);
        pending.Clear();
    }
}
