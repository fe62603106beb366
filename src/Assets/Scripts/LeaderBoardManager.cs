public class LeaderBoardManager : SingeltonBase<LeaderBoardManager>
{
    public const string ScoreBoard = "Score";

    public void GetPlayerScore()
    {
        long score = LeaderboardService.GetScore(ScoreBoard);
        if (score > PreferenceManager.getLeaderBoardScore())
        {
            PreferenceManager.setLeaderBoardScore((int)score);
        }
    }

    public void OnAddScoreToLeaderBorad(int score)
    {
        LeaderboardService.Submit(ScoreBoard, score);
    }
}
