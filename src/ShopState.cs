/*
 * Shop frame with three radio tabs, each of which keeps a single sub-state pushed above the shop:
 * upgrades, skins or coins. The chosen tab is static, so the shop reopens on the last tab,
 * starting with skins.
 */
using UnityEngine;
using DG.Tweening;

public class ShopState : DNGameState {

  public GameObject allContainer;
  static private ShopState instance;
  public CoinsPanel coinsPanel;
  public DNRadioButton buttonUpgrades;
  public DNRadioButton buttonSkins;
  public DNRadioButton buttonStars;
  private enum Section
  {
  	upgrades,
	skins,
	stars
  }
  static private Section currentMenuItem = Section.skins;

  public ShopState() {
  }
  public static ShopState GetInstance()
  {
    return instance;
  }

  public override void Init()
  {
    base.Init();
    instance = this;

    // Touch handlers pass force = false, so tapping the active tab does nothing and other taps
    // play a click.
    buttonUpgrades.SetHandler(() => { OnUpgradesTouch(false); });
    buttonSkins.SetHandler(() => { OnSkinsTouch(false); });
    buttonStars.SetHandler(() => { OnStarsTouch(false); });

    // Init forces the remembered tab, skipping the click sound and the already-selected check, to
    // push its sub-state.
    switch (currentMenuItem)
    {
    	case Section.upgrades:
    		OnUpgradesTouch(true);
    	break;
    	case Section.skins:
    		OnSkinsTouch(true);
    	break;
    	case Section.stars:
    		OnStarsTouch(true);
    	break;
    }
  }

  public void GoMainMenu () 
  {
  	// Slides the frame out to x = 1500 over 0.8 s and pops the shop when done;
  	// ScrollAllContainerLeft slides it the other way without popping.
  	allContainer.transform.DOLocalMoveX(1500f, 0.8f).OnComplete(DNStateManager.GetInstance ().PopState);
  }

  public void ScrollAllContainerLeft()
  {
  	allContainer.transform.DOLocalMoveX(-1500f, 0.8f);
  }

  private void OnUpgradesTouch(bool force) {
    if (currentMenuItem==Section.upgrades && !force)
      return;


    if (!force) {
      DNSoundManager.GetInstance().PlaySound("click", 1);
    }

    currentMenuItem = Section.upgrades;
    

  	buttonUpgrades.Select(true);
    buttonSkins.Select(false);
    buttonStars.Select(false);

    // If a tab's state is on top, it is popped before the new one is pushed, so only one tab state
    // sits above the shop.
    if (DNStateManager.GetInstance().GetTopState() != this) {
      DNStateManager.GetInstance().PopState();
    }
    DNStateManager.GetInstance().PushState ("prefabs/states/upgradesstate");
  }

  private void OnSkinsTouch(bool force)
  {
    if (currentMenuItem==Section.skins && !force) {
      return;
    }
    
    if (!force) {
      DNSoundManager.GetInstance().PlaySound("click", 1);
    }
    
    currentMenuItem = Section.skins;
    
    
  	buttonUpgrades.Select(false);
  	buttonSkins.Select(true);
    buttonStars.Select(false);
    if (DNStateManager.GetInstance().GetTopState() != this) {
      DNStateManager.GetInstance().PopState();
    }
    DNStateManager.GetInstance().PushState ("prefabs/states/skinsstate");

  }

  private void OnStarsTouch(bool force) {
    if (currentMenuItem==Section.stars && !force) {
      return;
    }
    
    if (!force) {
      DNSoundManager.GetInstance().PlaySound("click", 1);
    }
    
    currentMenuItem = Section.stars;
    
    
  buttonUpgrades.Select(false);
    buttonSkins.Select(false);
    buttonStars.Select(true);

    if (DNStateManager.GetInstance().GetTopState() != this) {
      DNStateManager.GetInstance().PopState();
    }
    DNStateManager.GetInstance().PushState ("prefabs/states/coinsshopstate");
  }
}
