/// <summary>
/// Picks the goal set AchievementsManager reports against: CHANGE_SCORE the score goals,
/// UNLOCK_CHARACTER the skin goals.
/// </summary>
public enum AchievementActions
{
	CHANGE_SCORE,
	UNLOCK_CHARACTER,
}
