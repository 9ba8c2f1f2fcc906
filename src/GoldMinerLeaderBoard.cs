/*
 * Holds the string identifiers that ScoreManager.GotoLeaderBoards passes to Social.ReportScore,
 * one per gold colour leaderboard, along with identifiers for the level 5, 15 and 25 completion
 * achievements.
 */
using UnityEngine;

public static class GoldMinerLeaderBoard {
	public const string leaderboard_green_gold_score="LEADERBOARD_GREEN_GOLD_SCORE_ID";
	public const string leaderboard_orange_gold_score="LEADERBOARD_ORANGE_GOLD_SCORE_ID";
	public const string leaderboard_purple_gold_score="LEADERBOARD_PURPLE_GOLD_SCORE_ID";
	public const string achievement_level_25_complete="ACHIEVEMENT_LEVEL_25_COMPLETE_ID";
	/// <summary>
	/// The ice board is fed from the BuzGold1Value preference key.
	/// </summary>
	public const string leaderboard_ice_gold_score="LEADERBOARD_ICE_GOLD_SCORE_ID";
	public const string leaderboard_pink_gold_score="LEADERBOARD_PINK_GOLD_SCORE_ID";
	public const string leaderboard_red_gold_score="LEADERBOARD_RED_GOLD_SCORE_ID";
	public const string achievement_level_5_complete="ACHIEVEMENT_LEVEL_5_COMPLETE_ID";
	public const string achievement_level_15_complete="ACHIEVEMENT_LEVEL_15_COMPLETE_ID";
}
