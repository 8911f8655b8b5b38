/*
 * Reports the best score to the leaderboard and unlocks achievements for scores and for the
 * number of skins unlocked.
 */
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
	/// Each goal reached by value is reported complete, e.g. 12 skins completes the 5 and 10 skins
	/// achievements.
	/// </summary>
	public void ReportAchievementAction(AchievementActions action, int value)
	{
		int[] goals = action == AchievementActions.CHANGE_SCORE ? scoreGoals : skinGoals;
		string prefix = action == AchievementActions.CHANGE_SCORE ? "achievement_score_" : "achievement_skins_";

		foreach (int goal in goals)
		{
			if (value >= goal)
			{
				Social.ReportProgress(prefix + goal, 100.0, (success) => { });
			}
		}
	}
}
