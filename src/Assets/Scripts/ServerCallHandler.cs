using UnityEngine;
using System;
using System.Collections;

public static class ServerCallHandler
{
    public static void SyncMissionStart(MonoBehaviour caller, int energy, float health, float timeout, int missionType, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
    {
        caller.StartCoroutine(MissionStart(energy, missionType, level, callback));
    }

    public static void SyncMissionComplete(MonoBehaviour caller, int energy, float health, float timeout, int killPoints, int xp, int gold, int cash, int missionType, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
    {
        caller.StartCoroutine(MissionComplete(killPoints, xp, gold, cash, missionType, level, callback));
    }

    public static void BuyWeaponFromGameplay(MonoBehaviour caller, int weaponId, Action<ServerConstants.ResponceStatusCodes, string, int> callback)
    {
        caller.StartCoroutine(BuyWeapon(weaponId, callback));
    }

    static IEnumerator MissionStart(int energy, int missionType, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
    {
        yield return null;
        string message;
        if (GameServer.StartMission(energy, missionType, level, out message))
        {
            callback(ServerConstants.ResponceStatusCodes.Success, message);
        }
        else
        {
            callback(ServerConstants.ResponceStatusCodes.NotEnoughEnergy, message);
        }
    }

    static IEnumerator MissionComplete(int killPoints, int xp, int gold, int cash, int missionType, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
    {
        yield return null;
        string message;
        if (GameServer.CompleteMission(missionType, level, killPoints, xp, gold, cash, out message))
        {
            callback(ServerConstants.ResponceStatusCodes.Success, message);
        }
        else
        {
            callback(ServerConstants.ResponceStatusCodes.Failed, message);
        }
    }

    static IEnumerator BuyWeapon(int weaponId, Action<ServerConstants.ResponceStatusCodes, string, int> callback)
    {
        yield return null;
        string message;
        if (GameServer.BuyWeapon(weaponId, out message))
        {
            callback(ServerConstants.ResponceStatusCodes.Success, message, weaponId);
        }
        else
        {
            callback(ServerConstants.ResponceStatusCodes.Failed, message, weaponId);
        }
    }
}
