/*
 * Covers the screen with a white sprite that fades out linearly over 0.7 s, then pops itself,
 * revealing the states below.
 */
using UnityEngine;
using DG.Tweening;

public class ShadeOutState : DNGameState
{
	private float transitionTime = 0.7f;
	private SpriteRenderer white;

	public ShadeOutState()
	{
	}

	public override void Init()
	{
		white = Utils.CreateSprite (AssetNames.WHITE);
		white.transform.localScale = new Vector3 (1000f / white.bounds.size.x, Constants.SCREEN_HEIGHT / white.bounds.size.y);

		white.DOFade (0f, transitionTime).SetEase( Ease.Linear ).OnComplete (OnEndShow);
		Utils.InitZ (white.transform);
	}

	/// <summary>
	/// Restarts the fade with the new duration; it relies on Init having created the sprite.
	/// </summary>
	public void SetTransitionTime(float tm)
	{
		transitionTime = tm;
		white.DOKill ();
		white.DOFade (0f, transitionTime).SetEase( Ease.Linear ).OnComplete (OnEndShow);
	}

	private void OnEndShow()
	{
		DNStateManager.GetInstance ().PopState ();
	}
}
