/*
 * One challenge: its number, description and icon. Play starts it, unless it is still locked;
 * back closes the description.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengeDescriptionState : DNGameState
{
	public Text number;
	public Text description;
	public SpriteRenderer icon;
	public DNGuiObject buttonPlay;
	public DNGuiObject buttonBack;

	/// <summary>
	/// Zero-based index into Challenges.all, shown to the player one higher.
	/// </summary>
	private int challengeNumber;

	public override void Init()
	{
		buttonPlay.SetHandler(OnPlayTouch);
		buttonBack.SetHandler(OnBackTouch);
	}

	public void SetData(int challenge_number)
	{
		challengeNumber = challenge_number;
		// A new Challenges list is built just to read one entry, e.g. challenge_number 3 is a
		// ChallengeBottles with goal 2, shown as 4.
		ChallengeBase challenge = new Challenges().all[challenge_number];
		number.text = (challenge_number + 1).ToString();
		description.text = challenge.GetDescription();
		icon.sprite = Resources.Load<Sprite>("challenges/icon_" + challenge.GetIconID());
	}

	private void OnPlayTouch()
	{
		// A locked challenge ignores the touch and leaves both buttons enabled.
		if (GameData.GetInstance().IsChallengeLocked(challengeNumber))
		{
			return;
		}

		DisableAllButtons();
		GameData.GetInstance().OnPlayChallenge();
		// PlayState.Init reads this static init type when the play state loads, so it must be set
		// before pushing.
		PlayState.SetChallengeInitType(challengeNumber);
		DNStateManager.GetInstance().PushState<ShadeInNoShadeOutState>().SetNextState("prefabs/states/playstate");
	}

	private void OnBackTouch()
	{
		RunHideGuiTweens();
		// Pops this state half a second later, so the hide tweens can play first.
		AddGameObject(new DNTimer(DNStateManager.GetInstance().PopState, 0.5f, 1));
	}

	public override void OnAndroidBackTouch()
	{
		OnBackTouch();
	}
}
