// Stand-in for the GameAnalytics SDK service: keeps and prints each event it is sent.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static List<string> Events = new List<string>();

        public static void NewDesignEvent(string eventName)
        {
            Record("design " + eventName);
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score)
        {
            Record("progression " + progressionStatus + " " + progression01 + ":" + progression02 + ":" + progression03 + " score " + score);
        }

        private static void Record(string line)
        {
            Events.Add(line);
            UnityEngine.Debug.Log("[GA] " + line);
        }
    }
}
