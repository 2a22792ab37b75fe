// Stand-in for the Steam client (Steamworks.NET's SteamUserStats, SteamApps, AppId_t and the
// global SteamManager): the client is running and signed in; achievements are kept in memory;
// no expansion is owned unless a test's own call marks it.
using System.Collections.Generic;
using UnityEngine;

public static class SteamManager
{
    public static bool Initialized => true;
}

namespace Steamworks
{
    public struct AppId_t
    {
        public uint m_AppId;

        public AppId_t(uint value) { m_AppId = value; }
    }

    public static class SteamApps
    {
        /// <summary>Expansions owned; only tests add to it.</summary>
        internal static readonly HashSet<uint> owned = new HashSet<uint>();

        public static bool BIsDlcInstalled(AppId_t appID) => owned.Contains(appID.m_AppId);
    }

    public static class SteamUserStats
    {
        static readonly HashSet<string> achieved = new HashSet<string>();
        static readonly List<string> unstored = new List<string>();

        internal static void Clear()
        {
            achieved.Clear();
            unstored.Clear();
            SteamApps.owned.Clear();
        }

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = achieved.Contains(pchName);
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            if (achieved.Add(pchName)) unstored.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            foreach (string id in unstored) Engine.Print("[steam] " + id);
            unstored.Clear();
            return true;
        }
    }
}
