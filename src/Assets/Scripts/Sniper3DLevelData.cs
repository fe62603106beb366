[System.Serializable]
public class Sniper3DLevelData
{
    public string Title;
    public string Objective;
    public string Target;
    public string Intel;
    public string WinCaseMessage;
    public string FailCaseMessage;
    public int CashCost;
    public int EnergyCost;
    public string Message1;
    public int MinimumXP;
}
