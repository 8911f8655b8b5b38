/*
 * Covers the screen with a white sprite that fades in. Once it is fully opaque, the state stack is
 * rebuilt behind it: endless play at the bottom, then the main menu moved off screen, then
 * challenge selection with its show tweens finished. On top goes the challenge's description or,
 * for a completed challenge that is due a rating prompt, the rate dialog. Last, a ShadeOutState is
 * pushed to fade the white away over the same time.
 */
using UnityEngine;
using DG.Tweening;

public class PlayToChallengeTransitionState : DNGameState
{
	private int number;
	private bool completed;
	private bool forAds;
	private float transitionTime = 0.4f;

	public PlayToChallengeTransitionState ()
	{
	}

	public void SetData(int number, bool completed, bool for_ads)
	{
		this.number = number;
		this.completed = completed;
	}

	public override void Init()
	{
		SpriteRenderer white = Utils.CreateSprite (AssetNames.WHITE);
		white.transform.localScale = new Vector3 (1000f / white.bounds.size.x, Constants.SCREEN_HEIGHT / white.bounds.size.y);
		white.color = new Color (1f, 1f, 1f, 0f);
		white.DOFade (1f, transitionTime).OnComplete (OnEndShow);
		Utils.InitZ(white.transform);
	}

	/// <summary>
	/// Init starts the fade with whatever value is held at that moment, so a later call only
	/// changes the duration handed to ShadeOutState.
	/// </summary>
	public void SetTransitionTime(float tm)
	{
		transitionTime = tm;
	}

	private void OnEndShow()
	{
		PlayState.SetEndlessInitType ();
		DNStateManager.GetInstance ().ChangeState ("prefabs/states/playstate");
		PlayState.GetInstance ().LoadFirstLevel ();
		PlayState.GetInstance ().ScrollToEmptyLevel (Vector3.zero);
		PlayState.GetInstance ().CompleteLevelScrollTween ();
		DNStateManager.GetInstance ().PushState ("prefabs/states/mainmenustate");
		MainMenuState.GetInstance().SetOutOfScreen();
		SelectChallengeState s = DNStateManager.GetInstance ().PushState ("prefabs/states/selectchallengestate") as SelectChallengeState;
		s.CompleteShowTweens ();
		if (!completed) {
			ChallengeDescriptionState c = DNStateManager.GetInstance ().PushState ("prefabs/states/challengedescriptionstate") as ChallengeDescriptionState;
			c.SetData (number);
		} else {
			if (GameData.GetInstance ().NeedShowRate ()) {
			DNStateManager.GetInstance ().PushState ("prefabs/states/ratestate");
			}
		}
		AdsManger.GetInstance().OnEndGameplay();
		ShadeOutState state = DNStateManager.GetInstance().PushState<ShadeOutState>();
		state.SetTransitionTime(transitionTime);
	}
}
