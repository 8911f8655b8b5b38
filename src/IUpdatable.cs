/// <summary>
/// Anything a DNGameState updates each frame. Init runs when the state adds it; a dead object gets
/// OnDead once and is dropped.
/// </summary>
public interface IUpdatable
{
	void Init();
	void UpdateLogic(float dt);
	void LateUpdateLogic(float dt);
	void ForceUpdate(float dt);
	bool IsDead();
	void OnDead();
}
