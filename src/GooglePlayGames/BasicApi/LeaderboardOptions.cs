/*
 * Enums selecting the leaderboard set, time window and starting position. Each starts at 1, so a
 * zero-initialised field of these types holds no named member.
 */
using UnityEngine;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,   // names match LeaderboardClient.Social/.Public
        Social = 2,
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1 ,    // name matches LeaderboardClient.TIME_SPAN_
        Weekly = 2,
        AllTime = 3
    }

    public enum LeaderboardStart
    {
        TopScores = 1,   // names match LeaderboardClient.LEADERBOARD_START_
        PlayerCentered = 2,
    }

}
