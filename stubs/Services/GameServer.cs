// Stand-in for the game's backend server (behind ServerCallHandler): keeps mission starts, completions and owned weapons.
using System.Collections.Generic;
using UnityEngine;

public static class GameServer
{
    private static readonly List<string> missionsStarted = new List<string>();
    private static readonly List<string> missionsCompleted = new List<string>();
    private static readonly HashSet<int> ownedWeapons = new HashSet<int>();

    public static bool StartMission(int energy, int missionType, int level, out string message)
    {
        if (energy <= 0)
        {
            message = "Not enough energy";
            Debug.Log("[server] start mission " + missionType + "/" + level + ": " + message);
            return false;
        }
        missionsStarted.Add(missionType + "/" + level);
        message = "Mission started";
        Debug.Log("[server] start mission " + missionType + "/" + level + ": ok (" + missionsStarted.Count + " started)");
        return true;
    }

    public static bool CompleteMission(int missionType, int level, int killPoints, int xp, int gold, int cash, out string message)
    {
        missionsCompleted.Add(missionType + "/" + level);
        message = "Mission completed";
        Debug.Log("[server] complete mission " + missionType + "/" + level + ": kills " + killPoints + ", xp " + xp + ", gold " + gold + ", cash " + cash + " (" + missionsCompleted.Count + " completed)");
        return true;
    }

    public static bool BuyWeapon(int weaponId, out string message)
    {
        if (!ownedWeapons.Add(weaponId))
        {
            message = "Weapon already owned";
            Debug.Log("[server] buy weapon " + weaponId + ": " + message);
            return false;
        }
        message = "Weapon bought";
        Debug.Log("[server] buy weapon " + weaponId + ": ok");
        return true;
    }

    internal static void Reset()
    {
        missionsStarted.Clear();
        missionsCompleted.Clear();
        ownedWeapons.Clear();
    }
}
