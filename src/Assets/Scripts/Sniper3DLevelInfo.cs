[System.Serializable]
public class Sniper3DLevelInfo
{
    public Sniper3DLevelData[] _LevelData;
}
