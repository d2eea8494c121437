/*
 * String ids for two achievements and one leaderboard, as constants.
 */
using UnityEngine;


public static class GPGSIds
{
    public const string achievement_half_distance_achiever = "YOUR_HALF_DISTANCE_ACHIEVEMENT_ID";
    public const string achievement_goal_achiever = "YOUR_GOAL_ACHIEVEMENT_ID";
    public const string leaderboard_top_scorer = "YOUR_TOP_SCORER_LEADERBOARD_ID";
}
