// Stand-in for the GameAnalytics SDK: the state a progression event reports.
namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Start,
        Complete,
        Fail
    }
}
