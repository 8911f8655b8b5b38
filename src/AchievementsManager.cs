/*
 * Reports the score at each game end to the leaderboard, and the progress of the achievements for
 * scores and for the number of skins unlocked.
 */
using System;
using UnityEngine;

public class AchievementsManager
{
	private const string LEADERBOARD = "leaderboard_best_score";

	private static readonly int[] scoreGoals = { 10, 50, 100 };
	private static readonly int[] skinGoals = { 5, 10, 21 };

	private static AchievementsManager g_instance;

	public static AchievementsManager GetInstance()
	{
		if (g_instance == null)
		{
			g_instance = new AchievementsManager();
		}
		return g_instance;
	}

	public void Init()
	{
		Social.localUser.Authenticate((success) => { });
	}

	public void ReportScore(int score)
	{
		Social.ReportScore(score, LEADERBOARD, (success) => { });
	}

	/// <summary>
	/// Reports each goal's progress in whole percent of value, capped at 100: e.g. 2 skins gives
	/// achievement_skins_5 40, achievement_skins_10 20 and achievement_skins_21 9. Nothing is
	/// reported for a value of 0 or less. The platform keeps the highest progress reported, so a
	/// lower score after a higher one takes nothing back.
	/// </summary>
	public void ReportAchievementAction(AchievementActions action, int value)
	{
		int[] goals = action == AchievementActions.CHANGE_SCORE ? scoreGoals : skinGoals;
		string prefix = action == AchievementActions.CHANGE_SCORE ? "achievement_score_" : "achievement_skins_";

		foreach (int goal in goals)
		{
			double progress = Math.Min(100.0, Math.Floor(value * 100.0 / goal));
			if (progress > 0)
			{
				Social.ReportProgress(prefix + goal, progress, (success) => { });
			}
		}
	}
}
