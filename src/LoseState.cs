/*
 * The results screen after an endless game: score, best score, a new best that can be shared, the
 * info strips of MessageResolver, and a try button that starts a new round.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseState : DNGameState
{
	public Text scoreText;
	public Text bestScoreText;
	public GameObject newBestLabel;
	public DNGuiObject buttonShare;
	public DNGuiObject buttonTry;
	public CoinsPanel coinsPanel;
	public Transform messagesContainer;

	private static LoseState g_instance;
	private MessageResolver resolver;
	private int score;

	public static LoseState GetInstance()
	{
		return g_instance;
	}

	public override void Init()
	{
		g_instance = this;
		buttonTry.SetHandler(OnTryTouch);
		buttonShare.SetHandler(OnShareTouch);

		resolver = new MessageResolver();
		resolver.SetTransform(messagesContainer);
		AddGameObject(resolver);
	}

	public void SetData(int score, bool new_record)
	{
		this.score = score;
		scoreText.text = score.ToString();
		bestScoreText.text = GameData.GetInstance().GetBestScore().ToString();
		newBestLabel.SetActive(new_record);
		buttonShare.gameObject.SetActive(new_record);

		if (new_record)
		{
			DNSoundManager.GetInstance().PlaySound("new_highscore");
		}

		resolver.ResolveMessages();
	}

	private void OnShareTouch()
	{
		NativeShare.GetInstance().ShareScreenshotWithText(DNStringManager.GetInstance().GetString("SHARE_NEW_BEST_MESSAGE").Replace("%", score.ToString()));
	}

	private void OnTryTouch()
	{
		Leave(() => PlayState.GetInstance().Restart());
	}

	/// <summary>
	/// The gift is given here: its coins are added and shown, then the strips hear of it.
	/// </summary>
	public void GoGiftState(int value, MessageResolver.Event e)
	{
		GameData.GetInstance().AddCoins(value);
		coinsPanel.SetValue(GameData.GetInstance().GetCoins());
		DNSoundManager.GetInstance().PlaySound("coin");

		resolver.SendMessage(e);
		resolver.SendMessage(MessageResolver.Event.changeGold);
	}

	public void GoUnlockNewSkin()
	{
		PlayState.GetInstance().ScrollToEmptyLevel(Constants.OFFSET_RIGHT);
		Leave(() => {
			UnlockNewSkinState state = DNStateManager.GetInstance().PushState("prefabs/states/unlocknewskinstate") as UnlockNewSkinState;
			state.InitData(GameData.GetInstance().GetRandomSkinID(), null);
		});
	}

	/// <summary>
	/// Hides the strips and the buttons, then pops this state and runs next.
	/// </summary>
	private void Leave(System.Action next)
	{
		resolver.HideAllLines();
		RunHideGuiTweens();
		AddGameObject(new DNTimer(() => {
			DNStateManager.GetInstance().PopState();
			next();
		}, 0.5f, 1));
	}
}
