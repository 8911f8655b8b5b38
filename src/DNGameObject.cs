using UnityEngine;

/// <summary>
/// A scene object that a DNGameState updates. It is dead once killed or destroyed.
/// </summary>
public class DNGameObject : MonoBehaviour, IUpdatable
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
		return dead || !this;
	}

	public virtual void OnDead()
	{
	}
}
