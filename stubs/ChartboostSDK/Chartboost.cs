// Stand-in for the Chartboost Unity SDK (ChartboostSDK). A plain stand-in for a service that is not rebuilt:
// no ad is ever loaded or shown; showing one is logged. A rewarded video completes only when a caller (a test)
// raises the SDK's completion itself, as the SDK's native side would.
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
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        // Where the SDK's native side reports a completed video: raises didCompleteRewardedVideo.
        public static void didCompleteRewardedVideoEvent(CBLocation location, int reward) => didCompleteRewardedVideo?.Invoke(location, reward);

        /// <summary>
        /// Only logs; the real SDK plays a cached rewarded video at this location.
        /// </summary>
        public static void showRewardedVideo(CBLocation location)
            => Debug.Log($"Chartboost: no rewarded video at '{location}' (no ad is ever loaded)");
    }
}
