/// <summary>
/// Every challenge in order, two 4x4 pages of them: scaring birds and breaking bottles in turn,
/// each pair asking for one more than the pair before.
/// </summary>
public class Challenges
{
	public ChallengeBase[] all;

	public Challenges()
	{
		all = new ChallengeBase[32];
		for (int i = 0; i < all.Length; i++)
		{
			int goal = i / 2 + 1;
			all[i] = (i % 2 == 0) ? (ChallengeBase)new ChallengeBirds(goal) : new ChallengeBottles(goal);
			all[i].SetNumber(i);
		}
	}
}
