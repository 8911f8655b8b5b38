/*
 * Runs the upgrade screen for four tracks. Init reads each track's level from GameData, fills its
 * bar and price text, then wires the buy and back buttons. Each buy handler compares current coins
 * with the next price. On success it buys, redraws that track and refreshes the coin panel taken
 * from ShopState; otherwise it shakes that panel. Leaving slides the container away and pops the
 * state once the slide ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UpgradesState : DNGameState
{
	public GameObject allContainer;
	
	public DNGuiObject buttonBack;

	public CoinsPanel coinsPanel;
	
	public UpgradesBar armorUpgradeBar;
	public DNGuiObject buttonBuyArmor;
	public Text armorBuyPrice;

	public UpgradesBar aimUpgradeBar;
	public DNGuiObject buttonBuyAim;
	public Text aimBuyPrice;

	public UpgradesBar healthUpgradeBar;
	public DNGuiObject buttonBuyHealth;
	public Text healthBuyPrice;

	public UpgradesBar rainbowUpgradeBar;
	public DNGuiObject buttonBuyRainbow;
	public Text rainbowBuyPrice;

	/// <summary>
	/// Levels below this show a price, and reaching it hides the buy button; e.g. at level 3 the
	/// next price shows, and buying moves to 4 and hides the button.
	/// </summary>
	private const int MaxUpgradeLevel = 4;

	#region Main
    public override void Init()
    {
		base.Init();

		// Overwrites any inspector-assigned panel with the shop's, so coin changes made here
		// appear on the panel the shop displays.
		coinsPanel = ShopState.GetInstance().coinsPanel;

		buttonBack.SetHandler(GoMainMenu);

		UpdateArmorButton();
		UpdateAimButton();
		UpdateHealthButton();
		UpdateRainbowButton();

		buttonBuyArmor.SetHandler(OnArmorBuyTouch);
		buttonBuyAim.SetHandler(OnAimBuyTouch);
		buttonBuyHealth.SetHandler(OnHealthBuyTouch);
		buttonBuyRainbow.SetHandler(OnRainbowBuyTouch);
    }

	public override bool OnMouseDown (Vector2 pos)
	{
		base.OnMouseDown (pos);

		// Touches are passed on to the shop state, and its answer is what this state returns.
		return ShopState.GetInstance ().OnMouseDown (pos);
	}

	void GoMainMenu()
	{
		DisableAllButtons ();

		MainMenuState.GetInstance ().ScrollBack ();
		// Slides to local x 1500 over 0.8 s; the state is popped only in OnComplete, so it stays
		// on the stack until the slide ends.
		allContainer.transform.DOLocalMoveX (1500, 0.8f).OnComplete (DNStateManager.GetInstance ().PopState);

		ShopState.GetInstance ().GoMainMenu ();
	}

	public override void OnAndroidBackTouch ()
	{
		GoMainMenu ();
	}
	#endregion

	#region Behaviour
	public void OnArmorBuyTouch()
	{
		int coins = GameData.GetInstance ().GetCoins ();
		// Equal coins suffice: with 100 coins and a price of 100 the purchase goes ahead.
		// Afterwards the panel reads the balance back from GameData instead of computing it here.
		if (coins >= GameData.GetInstance ().GetNextArmorUpgradePrice ()) {

			DNSoundManager.GetInstance ().PlaySound ("buy");
			GameData.GetInstance ().BuyArmorUpgrade ();

			UpdateArmorButton ();

			coinsPanel.SetValue (GameData.GetInstance ().GetCoins ());
		} else {
			// Completing any running tween first lets each 0.3 s shake start from a settled
			// position, so rapid failed taps don't stack.
			coinsPanel.transform.DOComplete ();
			coinsPanel.transform.DOShakePosition (0.3f, 20.0f, 10, 0, false, true);
		}
	}

	void UpdateArmorButton()
	{
		int level = GameData.GetInstance ().GetArmorUpgradeLevel ();
		armorUpgradeBar.SetValue (level);
		
		if (level < MaxUpgradeLevel) {
			armorBuyPrice.text = GameData.GetInstance().GetNextArmorUpgradePrice().ToString();
		} else {
			// Nothing in this class turns the button back on, so a maxed track keeps no buy
			// button.
			buttonBuyArmor.gameObject.SetActive(false);
		}
	}

	public void OnAimBuyTouch()
	{
		int coins = GameData.GetInstance ().GetCoins ();
		
		if (coins >= GameData.GetInstance ().GetNextAimUpgradePrice ()) {

			DNSoundManager.GetInstance ().PlaySound ("buy");
			GameData.GetInstance ().BuyAimUpgrade ();
			
			UpdateAimButton ();

			coinsPanel.SetValue (GameData.GetInstance ().GetCoins ());
		} else {
			coinsPanel.transform.DOComplete ();
			coinsPanel.transform.DOShakePosition (0.3f, 20.0f, 10, 0, false, true);
		}
	}
	
	void UpdateAimButton()
	{
		int level = GameData.GetInstance ().GetAimUpgradeLevel ();
		aimUpgradeBar.SetValue (level);
		
		if (level < MaxUpgradeLevel) {
			aimBuyPrice.text = GameData.GetInstance().GetNextAimUpgradePrice().ToString();
		} else {
			buttonBuyAim.gameObject.SetActive(false);
		}
	}

	public void OnHealthBuyTouch()
	{
		int coins = GameData.GetInstance ().GetCoins ();
		if (coins >= GameData.GetInstance ().GetNextHealthUpgradePrice ()) {

			DNSoundManager.GetInstance ().PlaySound ("buy");
			GameData.GetInstance ().BuyHealthUpgrade ();
			
			UpdateHealthButton ();
			
			coinsPanel.SetValue (GameData.GetInstance ().GetCoins ());
		} else {
			coinsPanel.transform.DOComplete ();
			coinsPanel.transform.DOShakePosition (0.3f, 20.0f, 10, 0, false, true);
		}
	}
	
	void UpdateHealthButton()
	{
		int level = GameData.GetInstance ().GetHealthUpgradeLevel ();
		healthUpgradeBar.SetValue (level);
		
		if (level < MaxUpgradeLevel) {
			healthBuyPrice.text = GameData.GetInstance().GetNextHealthUpgradePrice().ToString();
		} else {
			buttonBuyHealth.gameObject.SetActive(false);
		}
	}

	public void OnRainbowBuyTouch()
	{
		int coins = GameData.GetInstance ().GetCoins ();
		if (coins >= GameData.GetInstance ().GetNextRainbowUpgradePrice()) {

			DNSoundManager.GetInstance ().PlaySound ("buy");
			GameData.GetInstance ().BuyRainbowUpgrade ();
			
			UpdateRainbowButton ();
			
			coinsPanel.SetValue (GameData.GetInstance ().GetCoins ());
		} else {
			coinsPanel.transform.DOComplete ();
			coinsPanel.transform.DOShakePosition (0.3f, 20.0f, 10, 0, false, true);
		}
	}
	
	/// <summary>
	/// Same pattern as the armor track, using the rainbow level and price.
	/// </summary>
	void UpdateRainbowButton()
	{
		int level = GameData.GetInstance ().GetRainbowUpgradeLevel ();
		rainbowUpgradeBar.SetValue (level);
		
		if (level < MaxUpgradeLevel) {
			rainbowBuyPrice.text = GameData.GetInstance().GetNextRainbowUpgradePrice().ToString();
		} else {
			buttonBuyRainbow.gameObject.SetActive(false);
		}
	}
	#endregion
}
