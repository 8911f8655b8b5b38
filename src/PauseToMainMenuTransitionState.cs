/*
 * Covers the screen with a white sprite that fades in, then rebuilds the stack behind it: endless
 * play with its first level and the main menu over it; a ShadeOutState fades the white away.
 */
using UnityEngine;
using DG.Tweening;

public class PauseToMainMenuTransitionState : DNGameState
{
	private float transitionTime = 0.4f;
	private SpriteRenderer white;

	public override void Init()
	{
		white = Utils.CreateSprite(AssetNames.WHITE);
		white.transform.localScale = new Vector3(1000f / white.bounds.size.x, Constants.SCREEN_HEIGHT / white.bounds.size.y);
		white.color = new Color(1f, 1f, 1f, 0f);
		white.DOFade(1f, transitionTime).OnComplete(OnEndShow);
		Utils.InitZ(white.transform);
	}

	public void SetTransitionTime(float tm)
	{
		transitionTime = tm;
		white.DOKill();
		white.DOFade(1f, transitionTime).OnComplete(OnEndShow);
	}

	private void OnEndShow()
	{
		PlayState.SetEndlessInitType();
		DNStateManager.GetInstance().ChangeState("prefabs/states/playstate");
		PlayState.GetInstance().LoadFirstLevel();
		DNStateManager.GetInstance().PushState("prefabs/states/mainmenustate");
		ShadeOutState state = DNStateManager.GetInstance().PushState<ShadeOutState>();
		state.SetTransitionTime(transitionTime);
	}
}
