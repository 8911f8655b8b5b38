/// <summary>
/// What ChallengeBase.ReportAction returns; PlayState completes the challenge only on completed.
/// </summary>
public enum ChallengeResult
{
	none,
	completed,
}
