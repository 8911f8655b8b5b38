/// <summary>
/// Icon kinds for challenges; Challenges builds two kinds, ChallengeBirds and ChallengeBottles.
/// </summary>
public enum ChallengeIconID
{
	birds,
	bottles,
}
