public static class PlayServicesManager
{
    public static void SubmitScoreXP(int xp)
    {
        LeaderboardService.Submit("XP", xp);
    }

    public static void SubmitScoreKILLS(int kills)
    {
        LeaderboardService.Submit("Kills", kills);
    }

    public static void SubmitScoreHUNTS(int hunts)
    {
        LeaderboardService.Submit("Hunts", hunts);
    }
}
