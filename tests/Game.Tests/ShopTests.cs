// The shop with its upgrades, skins and stars tabs.
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
  /// <summary>
  /// Fixed screen taps: the Upgrades and Stars tabs, Back, and the menu's shop button, which shares
  /// (0, -450) with the results screen's try button.
  /// </summary>
  const string Upgrades = "tap -350 520", Stars = "tap 130 520", Back = "tap -380 -520", Shop = "tap 0 -450";

  /// <summary>A new game with the given coins, the shop opened from the main menu.</summary>
  static TestGame OpenShop(int coins = 0)
  {
    TestGame game = new TestGame();
    TestGame.Data.AddCoins(coins);
    game.Run(Shop, "wait 1.5");
    return game;
  }

  static GameData Data { get { return TestGame.Data; } }

  static string Panel { get { return ShopState.GetInstance().coinsPanel.text.text; } }

  static string SkinOfTheHangmen()
  {
    // The sprite name of the first hangman's torso in play, of the form skins/skin_N/body_skin_N.
    return PlayState.GetInstance().GetRoot().GetComponentInChildren<HangmanController>().torso.sprite.name;
  }

  /// <summary>A paid store that a test plugs into the billing stand-in.</summary>
  class Store : IStoreBackend
  {
    public bool pays = true;
    /// <summary>
    /// The price is the id's part after its last dot plus " 1 EUR", so an id ending in ".stars2"
    /// shows "stars2 1 EUR"; each Purchase returns the current pays.
    /// </summary>
    public string GetPrice(string id) { return id.Substring(id.LastIndexOf('.') + 1) + " 1 EUR"; }
    public bool Purchase(string id) { return pays; }
  }

  [Fact]
  public void TheShopOpensOnSkinsOverTheMenuAndBackReturns()
  {
    TestGame game = OpenShop(70);
    Assert.Equal("states: PlayState > MainMenuState > ShopState > SkinsState", game.States);
    // The three radio buttons of the shop list its tabs, in this order.
    Assert.Equal(new[] { "Upgrades", "Skins", "Stars" }, ShopState.GetInstance().GetComponentsInChildren<DNRadioButton>().Select(b => b.text.text));
    Assert.Equal("70", Panel);
    game.Run(Back, "wait 1");
    Assert.Equal("states: PlayState > MainMenuState", game.States);
    // Back pops both shop states and returns the menu container to x 0.
    Assert.Equal(0, MainMenuState.GetInstance().allContainer.transform.localPosition.x);
  }

  [Fact]
  public void AnUpgradeBoughtWithJustEnoughCoinsRaisesItsBarAndShowsTheNextPrice()
  {
    TestGame game = OpenShop(200);
    // The armor button at (300, 330) costs exactly 200: the coins drop to 0, the same spot shows
    // the next price of 500, and one bar segment lights.
    game.Run(Upgrades, "wait 1", "tap 300 330", "wait 0.1");
    Assert.Equal(1, Data.GetArmorUpgradeLevel());
    Assert.Equal(0, Data.GetCoins());
    Assert.Equal("0", Panel);
    Assert.Contains("text \"500\" at (300, 330)", game.scene.Show());
    Assert.Equal(1, ((UpgradesState)game.Top).armorUpgradeBar.segments.Count(s => s.enabled));
  }

  [Fact]
  public void WithoutEnoughCoinsNothingIsBoughtAndThePanelShakes()
  {
    TestGame game = OpenShop(199);
    // The rainbow button at (300, -180) costs 200, one coin more than owned; the coins panel
    // shakes away from x 370 and is back there within 0.5 s.
    game.Run(Upgrades, "wait 1", "tap 300 -180");
    Transform panel = ShopState.GetInstance().coinsPanel.transform;
    Assert.NotEqual(370f, panel.localPosition.x);
    game.Run("wait 0.5");
    Assert.Equal(370f, panel.localPosition.x);
    Assert.Equal(0, Data.GetRainbowUpgradeLevel());
    Assert.Equal(199, Data.GetCoins());
    Assert.Contains("text \"200\" at (300, -180)", game.scene.Show());
  }

  [Fact]
  public void AMaxedTrackHidesItsBuyButton()
  {
    TestGame game = OpenShop(3100);
    game.Run(Upgrades, "wait 1");
    // Four purchases at (300, 160) take the aim track from 0 to 4 and use all 3100 coins; then its
    // buy button is no longer shown.
    for (int i = 0; i < 4; i++) game.Run("tap 300 160", "wait 0.1");
    Assert.Equal(4, Data.GetAimUpgradeLevel());
    Assert.Equal(0, Data.GetCoins());
    Assert.DoesNotContain("at (300, 160)", game.scene.Show());
    Assert.Equal(4, ((UpgradesState)game.Top).aimUpgradeBar.segments.Count(s => s.enabled));
  }

  [Fact]
  public void TheShopReopensOnTheLastTab()
  {
    TestGame game = OpenShop();
    // The shop remembers its last tab, so it opens on Upgrades after being closed.
    game.Run(Upgrades, "wait 1", Back, "wait 1", Shop, "wait 1");
    Assert.Equal("states: PlayState > MainMenuState > ShopState > UpgradesState", game.States);
  }

  [Fact]
  public void ASkinPickedByAFlickIsSavedAsCurrent()
  {
    TestGame game = new TestGame();
    // Every skin is unlocked so that the flick can stop on any of them.
    for (int i = 1; i < Data.TotalSkinsCount(); i++) Data.UnlockNewSkin(i);
    game.Run(Shop, "wait 1.5", "drag 100 100 -100 100 0.2", "wait 2");
    // The flick glides on past four more skins and snaps on the sixth.
    Assert.Equal(-1000f, ((SkinsState)game.Top).skinsLayer.localPosition.x);
    // Pressed and released in one frame, a tap is no flick: the layer stays on the skin.
    Input.SetMouse(new Vector3(540, 1100, 0), true);
    Input.SetMouse(new Vector3(540, 1100, 0), false);
    game.scene.Frame();
    game.Run("wait 1");
    Assert.Equal(-1000f, ((SkinsState)game.Top).skinsLayer.localPosition.x);
    // The tap at (0, -130) saves skin 5 as current and closes the shop.
    game.Run("tap 0 -130", "wait 1");
    Assert.Equal(5, Data.GetCurrentSkinID());
    Assert.Equal("states: PlayState > MainMenuState", game.States);
  }

  [Fact]
  public void TheHangmenInPlayWearTheSkinPickedInTheShop()
  {
    TestGame game = new TestGame();
    Data.UnlockNewSkin(1);
    // A 2 s drag of 200 units moves one skin along; that skin is picked, and the play tap starts a
    // round whose hangmen wear skin_1.
    game.Run(Shop, "wait 1.5", "drag 0 100 -200 100 2", "wait 1", "tap 0 -130", "wait 1", "tap 0 200");
    Assert.Equal(1, Data.GetCurrentSkinID());
    Assert.Equal("skins/skin_1/body_skin_1", SkinOfTheHangmen());
  }

  [Fact]
  public void UnlockingFor200CoinsOpensTheNewSkinWhichTheHangmenThenWear()
  {
    TestGame game = OpenShop(200);
    // The tap at (140, -300) spends 200 coins on a skin other than 0 and makes it current; (160,
    // -330) closes the unlock screen before the check.
    game.Run("tap 140 -300", "wait 1");
    Assert.IsType<UnlockNewSkinState>(game.Top);
    Assert.Equal(0, Data.GetCoins());
    int skin = Data.GetCurrentSkinID();
    Assert.True(skin != 0 && Data.IsSkinUnlocked(skin));
    game.Run("tap 160 -330", "wait 1.5");
    Assert.Equal("skins/skin_" + skin + "/body_skin_" + skin, SkinOfTheHangmen());
  }

  [Fact]
  public void TheStarsTabListsThePricesAndTheUnpaidStandInGrantsNothing()
  {
    TestGame game = OpenShop();
    game.Run(Stars, "wait 1");
    string screen = game.scene.Show();
    foreach (string line in new[] { "\"$0.99\" at (300, 330)", "\"$1.99\" at (300, 190)", "\"$4.99\" at (300, 50)", "\"$9.99\" at (300, -90)", "\"$1.99\" at (300, -230)", "\"Remove ads\"" })
      Assert.Contains(line, screen);
    // With no backend set, tapping a coin pack and Remove ads and then leaving adds no coins and
    // keeps the ads.
    game.Run("tap 300 330", "tap 300 -230", "tap 380 -520", "wait 0.5");
    Assert.Equal(0, Data.GetCoins());
    Assert.True(Data.HaveAds());
  }

  [Fact]
  public void APaidPurchaseAddsThePackCoinsAndAnUnpaidOneNone()
  {
    Store store = new Store();
    // The static backend is set for this test only and cleared in finally.
    UnityPurchasing.backend = store;
    try
    {
      TestGame game = OpenShop();
      game.Run(Stars, "wait 1");
      Assert.Contains("text \"stars2 1 EUR\" at (300, 190)", game.scene.Show());
      game.Run("tap 300 190", "wait 0.1");
      // The pack at (300, 190) gives 1500 coins, and the unpaid tap on the other pack adds none.
      Assert.Equal(1500, Data.GetCoins());
      store.pays = false;
      game.Run("tap 300 330", "wait 0.1");
      Assert.Equal(1500, Data.GetCoins());
      // In a shop opened anew, the pack bought before still refreshes the panel on screen.
      store.pays = true;
      game.Run(Back, "wait 1", Shop, "wait 1", "tap 300 190", "wait 0.1");
      // A second paid purchase of the same pack brings the total to 3000.
      Assert.Equal(3000, Data.GetCoins());
      Assert.Equal("3000", Panel);
    }
    finally
    {
      UnityPurchasing.backend = null;
    }
  }
}
