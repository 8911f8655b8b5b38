/// <summary>
/// A plain IUpdatable with no GameObject of its own, such as DNTimer or MessageResolver.
/// </summary>
public class EmptyUpdatable : IUpdatable
{
	protected float liveTime;
	private bool dead;

	public virtual void Init()
	{
	}

	public virtual void UpdateLogic(float dt)
	{
		liveTime += dt;
	}

	public virtual void LateUpdateLogic(float dt)
	{
	}

	public virtual void ForceUpdate(float dt)
	{
	}

	public void KillObject()
	{
		dead = true;
	}

	public bool IsDead()
	{
		return dead;
	}

	public virtual void OnDead()
	{
	}

	protected void Destroy(UnityEngine.Object obj)
	{
		UnityEngine.Object.Destroy(obj);
	}
}
