// Stand-in for the leaderboard service (behind LeaderBoardManager, PlayServicesManager): keeps each board's best score.
using System.Collections.Generic;
using UnityEngine;

public static class LeaderboardService
{
    private static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

    public static void Submit(string board, long score)
    {
        long best;
        if (!scores.TryGetValue(board, out best) || score > best)
        {
            scores[board] = score;
            best = score;
        }
        Debug.Log("[leaderboard] submit " + board + " " + score + " (best " + best + ")");
    }

    public static long GetScore(string board)
    {
        long score;
        scores.TryGetValue(board, out score);
        return score;
    }

    internal static void Reset()
    {
        scores.Clear();
    }
}
