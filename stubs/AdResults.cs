// Part of the ad SDK stand-ins (Amazon Mobile Ads, Google Mobile Ads): as from a real ad service,
// a load's answer comes later, not inside the call. The host delivers the pending answers once a
// frame with AdResults.Deliver().
using System;
using System.Collections.Generic;

public static class AdResults
{
    private static readonly Queue<Action> pending = new Queue<Action>();

    internal static void Post(Action result) { pending.Enqueue(result); }

    /// <summary>Delivers the answers pending now; those that they cause wait for the next frame.</summary>
    public static void Deliver()
    {
        for (int n = pending.Count; n > 0; n--)
            pending.Dequeue()();
    }
}
