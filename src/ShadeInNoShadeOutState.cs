/*
 * Fades a full-screen white sprite from clear to opaque over 0.7 s and then replaces the current
 * state with the one named by SetNextState, which must be called before the fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class ShadeInNoShadeOutState : DNGameState
{
	private string nextStateResourceName;

	public ShadeInNoShadeOutState()
	{
	}

	public override void Init()
	{
		SpriteRenderer white = Utils.CreateSprite (AssetNames.WHITE);
		white.transform.localScale = new Vector3 (1000f / white.bounds.size.x, Constants.SCREEN_HEIGHT / white.bounds.size.y);
		white.color = new Color (1f, 1f, 1f, 0f);
		white.DOFade (1f, 0.7f).OnComplete (OnEndShow);
		Utils.InitZ(white.transform);
	}

	public void SetNextState(string next)
	{
		nextStateResourceName = next;
	}

	private void OnEndShow()
	{
		DNStateManager.GetInstance ().ChangeState (nextStateResourceName);
	}
}
