// Stand-in for the Chartboost Unity SDK (ChartboostSDK). A plain stand-in for a service that is not rebuilt:
// no ad is ever loaded or shown, so no rewarded video completes; showing one is logged.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation IAPStore = new CBLocation("IAP Store");
        public static readonly CBLocation GameOver = new CBLocation("Game Over");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
#pragma warning disable CS0067 // never raised: no ad completes
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
#pragma warning restore CS0067

        public static void showRewardedVideo(CBLocation location)
            => Debug.Log($"Chartboost: no rewarded video at '{location}' (no ad is ever loaded)");
    }
}
