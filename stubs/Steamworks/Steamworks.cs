// Stand-in for Steamworks.NET (Steamworks namespace) and the global SteamManager of its sample.
// A plain stand-in for a service that is not rebuilt: Steam runs with a local user. SteamManager is a component of the
// PC build's persistent objects and SteamManager.Initialized is true once it has woken. The user's achievements are
// kept in memory for the run of the program (SetAchievement, GetUserAchievement); setting and storing them is logged.
using System.Collections.Generic;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    static SteamManager instance;
    public static bool Initialized => instance != null;   // a destroyed manager compares equal to null

    void Awake()
    {
        if (instance == null) instance = this;
    }
}

namespace Steamworks
{
    public struct CSteamID { }

    public static class SteamUser
    {
        public static CSteamID GetSteamID() => new CSteamID();   // the local user
    }

    public static class SteamUserStats
    {
        internal static readonly HashSet<string> achieved = new HashSet<string>();   // the local user's unlocked achievements

        public static bool SetAchievement(string pchName)
        {
            achieved.Add(pchName);
            Debug.Log($"Steam: achievement '{pchName}' unlocked");
            return true;
        }

        public static bool StoreStats()
        {
            Debug.Log($"Steam: stats stored ({achieved.Count} achievements unlocked)");
            return true;
        }

        public static bool GetUserAchievement(CSteamID steamIDUser, string pchName, out bool pbAchieved)
        {
            pbAchieved = achieved.Contains(pchName);
            return true;
        }
    }
}
