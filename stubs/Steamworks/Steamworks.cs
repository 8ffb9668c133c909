// Stand-in for Steamworks.NET (Steamworks namespace) and the global SteamManager of its sample.
// A plain stand-in for a service that is not rebuilt: Steam is not running here, so SteamManager.Initialized
// is false and every Steam call fails (returns false), as the Steam API does without a running client; each is logged.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    public static bool Initialized => false;
}

namespace Steamworks
{
    public struct CSteamID { }

    public static class SteamUser
    {
        public static CSteamID GetSteamID()
        {
            Debug.Log("Steam is not running: GetSteamID gives no user");
            return new CSteamID();
        }
    }

    public static class SteamUserStats
    {
        public static bool SetAchievement(string pchName) => NotRunning("SetAchievement " + pchName);
        public static bool StoreStats() => NotRunning("StoreStats");

        public static bool GetUserAchievement(CSteamID steamIDUser, string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            return NotRunning("GetUserAchievement " + pchName);
        }

        static bool NotRunning(string call)
        {
            Debug.Log("Steam is not running: " + call + " failed");
            return false;
        }
    }
}
