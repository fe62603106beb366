using UnityEngine;
using System.Collections.Generic;

public class Sniper3dEpisodeInfo : MonoBehaviour
{
    public string DataFile = "Missions";
    public Sniper3DLevelInfo[] _EpisodeData;

    void Awake()
    {
        List<Sniper3DLevelData> levels = new List<Sniper3DLevelData>();
        foreach (string line in Resources.Load<TextAsset>(DataFile).text.Split('\n'))
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            string[] fields = line.Trim().Split('|');
            Sniper3DLevelData data = new Sniper3DLevelData();
            data.Title = fields[0];
            data.Objective = fields[1];
            data.Target = fields[2];
            data.Intel = fields[3];
            data.WinCaseMessage = fields[4];
            data.FailCaseMessage = fields[5];
            data.CashCost = int.Parse(fields[6]);
            data.EnergyCost = int.Parse(fields[7]);
            data.Message1 = fields[8];
            data.MinimumXP = int.Parse(fields[9]);
            levels.Add(data);
        }
        Sniper3DLevelInfo episode = new Sniper3DLevelInfo();
        episode._LevelData = levels.ToArray();
        _EpisodeData = new Sniper3DLevelInfo[] { episode };
    }
}
