// Stand-in for Unity Ads (UnityEngine.Advertisements, the 1.x API the game calls). A plain stand-in for a
// service that is not rebuilt: ads are not supported here, so no ad is ever ready or shown; Show logs and
// answers the caller's resultCallback with Failed, as Unity Ads does when no ad is ready.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported => false;

        public static void Initialize(string appId, bool testMode = false) => Debug.Log($"Unity Ads: initialize '{appId}' ignored, ads are not supported here");

        public static bool isReady(string zoneId = null) => false;

        public static void Show(string zoneId = null, ShowOptions options = null)
        {
            Debug.Log($"Unity Ads: no ad ready for zone '{zoneId}', nothing shown");
            options?.resultCallback?.Invoke(ShowResult.Failed);
        }
    }
}
