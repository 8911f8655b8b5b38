/*
 * Base for challenges. Each challenge holds a number, a description set by its subclass, and
 * completed and failed flags. Subclasses override ReportAction to judge game actions and OnRun to
 * prepare a run.
 */
using UnityEngine;

public abstract class ChallengeBase
{
	private int number;
	public abstract ChallengeIconID GetIconID();
	
	public int GetNumber()
	{
		return number;
	}

	public void SetNumber(int number)
	{
		this.number = number;
	}
	
	/// <summary>
	/// ReportAction only returns a result; the flags change only through Complete, Fail and Unfail.
	/// </summary>
	public virtual ChallengeResult ReportAction(ChallengeAction action, int data)
	{
		return ChallengeResult.none;
	}

	public string GetDescription()
	{
		return descriptionText;
	}

	public virtual string GetProgressString()
	{
		return "no progress string";
	}

	public virtual void OnRun()
	{
	}

	public void Complete()
	{
		completed = true;
	}

	public bool IsCompleted()
	{
		return completed;
	}
	public void Fail()
	{
		failed = true;
	}
	public bool IsFailed()
	{
		return failed;
	}
	public void Unfail()
	{
		failed = false;
	}

	protected string descriptionText;
	private bool completed;
	private bool failed;
}
