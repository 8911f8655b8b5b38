/*
 * Counts destroyed bottles toward a goal and reports completed once the count reaches it. Progress
 * shows as value/goal.
 */
using UnityEngine;

public class ChallengeBottles : ChallengeBase
{
	private int goal;
	private int value;
	public ChallengeBottles(int goal)
	{
		this.goal = goal;
		descriptionText = DNStringManager.GetInstance().GetString("CHALLENGE_BOTTLE").Replace("%", goal.ToString());
	}

	public override ChallengeResult ReportAction(ChallengeAction action, int data)
	{
		if(action == ChallengeAction.destructBottle) {
			value ++;
		}
		// Because this test ignores the action, any report after the goal returns completed, and a
		// goal of zero or less completes on the first report.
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
		return ChallengeIconID.bottles;
	}

	public override void OnRun()
	{
		// Asks PlayState for one special level that contains bottles.
		PlayState.GetInstance().NeedSpecialLevels(1, (lvl) => {
			return lvl.hasBottles;
		});
	}

}
