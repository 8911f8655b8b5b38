/*
 * The stars tab of the shop: the coin packs and remove-ads with their store prices. A purchase the
 * store confirms adds the pack's coins and refreshes the shop's coin panel. Leaving works as in
 * UpgradesState.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CoinsShopState : DNGameState
{
	public GameObject allContainer;
	public DNGuiObject buttonBack;
	public DNGuiObject buttonRestore;

	/// <summary>
	/// One buy button, price text and amount text per product, in the order of products.
	/// </summary>
	public DNGuiObject[] buyButtons;
	public Text[] prices;
	public Text[] amounts;

	private static readonly string[] products = { "coins_pack_1", "coins_pack_2", "coins_pack_3", "coins_pack_4", "remove_ads" };
	private static readonly int[] packCoins = { 500, 1500, 4000, 10000, 0 };

	public override void Init()
	{
		base.Init();

		buttonBack.SetHandler(GoMainMenu);
		buttonRestore.SetHandler(BillingManager.GetInstance().RestorePurchases);

		for (int i = 0; i < products.Length; i++)
		{
			int index = i;
			prices[i].text = BillingManager.GetInstance().GetProductPrice(products[i]);
			if (i < amounts.Length)
			{
				amounts[i].text = packCoins[i].ToString();
			}
			buyButtons[i].SetHandler(() => OnBuyTouch(index));
		}
	}

	/// <summary>
	/// BillingManager keeps the first action given for a product for the rest of the run, so the
	/// action must not hold this state: it refreshes the panel of whichever shop is open when the
	/// store answers, if any.
	/// </summary>
	private void OnBuyTouch(int index)
	{
		BillingManager.GetInstance().BuyItem(products[index], () => {
			DNSoundManager.GetInstance().PlaySound("buy");
			GameData.GetInstance().AddCoins(packCoins[index]);
			ShopState shop = ShopState.GetInstance();
			if (shop) {
				shop.coinsPanel.SetValue(GameData.GetInstance().GetCoins());
			}
			GameData.GetInstance().Save();
		});
	}

	public override bool OnMouseDown(Vector2 pos)
	{
		base.OnMouseDown(pos);

		return ShopState.GetInstance().OnMouseDown(pos);
	}

	void GoMainMenu()
	{
		DisableAllButtons();

		MainMenuState.GetInstance().ScrollBack();
		allContainer.transform.DOLocalMoveX(1500, 0.8f).OnComplete(DNStateManager.GetInstance().PopState);

		ShopState.GetInstance().GoMainMenu();
	}

	public override void OnAndroidBackTouch()
	{
		GoMainMenu();
	}
}
