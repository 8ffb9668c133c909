// Stand-in for the GameAnalytics Unity SDK (GameAnalyticsSDK). A plain stand-in for a service that is not
// rebuilt: it sends nothing and logs each event it is given.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName) => Debug.Log("GameAnalytics design event: " + eventName);
    }
}
