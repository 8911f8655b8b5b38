/*
 * The main menu over the first level: a tap on the play area starts the round; the sound button,
 * the shop and the challenges. Shop and challenges slide the menu out to the left; they slide it
 * back with ScrollBack when they close, over a first level again. Back asks whether to quit.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MainMenuState : DNGameState
{
	public GameObject allContainer;
	public DNButtonSound buttonSound;
	public DNGuiObject buttonShop;
	public DNGuiObject buttonChallenges;
	public Text bestScore;

	private static MainMenuState g_instance;

	public static MainMenuState GetInstance()
	{
		return g_instance;
	}

	public override void Init()
	{
		g_instance = this;
		bestScore.text = GameData.GetInstance().GetBestScore().ToString();
		buttonShop.SetHandler(OnShopTouch);
		buttonChallenges.SetHandler(OnChallengesTouch);
	}

	/// <summary>
	/// A touch that no button takes starts the game, while the menu is on screen.
	/// </summary>
	public override bool OnMouseDown(Vector2 pos)
	{
		if (base.OnMouseDown(pos))
		{
			return true;
		}
		if (allContainer.transform.localPosition.x != 0)
		{
			return false;
		}

		// Everything above the play state goes, a menu left below this one too.
		while (DNStateManager.GetInstance().GetStatesCount() > 1 && DNStateManager.GetInstance().GetTopState() != PlayState.GetInstance())
		{
			DNStateManager.GetInstance().PopState();
		}
		PlayState.GetInstance().StartRound();
		return true;
	}

	private void OnShopTouch()
	{
		allContainer.transform.DOLocalMoveX(-1500f, 0.8f);
		DNStateManager.GetInstance().PushState("prefabs/states/shopstate");
	}

	private void OnChallengesTouch()
	{
		allContainer.transform.DOLocalMoveX(-1500f, 0.8f);
		DNStateManager.GetInstance().PushState("prefabs/states/selectchallengestate");
	}

	public void ScrollBack()
	{
		allContainer.transform.DOKill();
		allContainer.transform.DOLocalMoveX(0f, 0.8f);
		if (PlayState.GetInstance().IsEmptyLevel())
		{
			PlayState.GetInstance().ScrollToFirstLevel();
		}
	}

	public void SetOutOfScreen()
	{
		allContainer.transform.DOKill();
		allContainer.transform.localPosition = new Vector3(-1500f, allContainer.transform.localPosition.y, allContainer.transform.localPosition.z);
	}

	public override void OnAndroidBackTouch()
	{
		DNStateManager.GetInstance().PushState("prefabs/states/quitstate");
	}
}
