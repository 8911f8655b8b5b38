/*
 * Challenge that completes after goal birds are scared. Every % in its localized text is replaced
 * by the goal.
 */
using UnityEngine;

public class ChallengeBirds : ChallengeBase
{
	private int goal;
	private int value;
	public ChallengeBirds(int goal)
	{
		this.goal = goal;
		descriptionText = DNStringManager.GetInstance().GetString("CHALLENGE_BIRDS").Replace("%", goal.ToString());
	}

	public override ChallengeResult ReportAction(ChallengeAction action, int data)
	{
		if(action == ChallengeAction.scareBird) {
			value ++;
		}
		// This check sits outside the if, so once the goal is reached every later report returns
		// completed, whatever the action.
		if(value >= goal)
			return ChallengeResult.completed;

		return ChallengeResult.none;
	}
	public override string GetProgressString()
	{
		return value+"/"+goal;
	}
	public override ChallengeIconID GetIconID()
	{
		return ChallengeIconID.birds;
	}
	public override void OnRun()
	{
		// Asks PlayState for one special level that has birds.
		PlayState.GetInstance().NeedSpecialLevels(1, (lvl) => {
			return lvl.hasBirds;
		});
	}
}
