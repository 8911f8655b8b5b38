/*
 * Shows a freshly unlocked skin with rotating rays. InitData must be called after the state is
 * pushed: it loads the sprite, unlocks and selects the skin, deducts 200 coins, and plays a sound
 * after 0.8 s. Play slides the container away, and after 0.8 s this state is replaced by the main
 * menu state and the optional callback runs.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class UnlockNewSkinState : DNGameState
{
	public DNButtonUpDownIcon buttonShare;
	public DNButtonUpDownIcon buttonPlay;
	public GameObject raysContainer;
	public SpriteRenderer skin;
	public GameObject container;

	private Action callback;
	
	public void InitData(int skin_id, Action callback)
	{
		this.callback = callback;
		skin.sprite = Resources.Load<Sprite>("skins/skin_"+skin_id+"/t-shirt_"+skin_id);
		GameData.GetInstance().UnlockNewSkin(skin_id);
		GameData.GetInstance().AddCoins(-200);
		GameData.GetInstance().SetCurrentSkin(skin_id);
		
		AddGameObject(
			new DNTimer(()=>DNSoundManager.GetInstance().PlaySound("new_skin", 0.5f), 0.8f, 1));
	}

	public override void ForceUpdateLogic (float dt)
	{
		base.ForceUpdateLogic (dt);
		// Transform.Rotate takes degrees, so the rays turn 10 degrees per second.
		raysContainer.transform.Rotate(0, 0, dt*10);
	}

	public override void Init ()
	{
		buttonShare.SetHandler(OnShareTouch);
		buttonPlay.SetHandler(OnPlayTouch);
	}
	
	void OnShareTouch()
	{
		NativeShare.GetInstance().ShareScreenshotWithText(DNStringManager.GetInstance().GetString("SHARE_NEW_SKIN_MESSAGE"));
	}
	
	void OnPlayTouch()
	{
		RunHideGuiTweens();
		container.transform.DOLocalMoveX(1500, 0.8f).SetEase(Ease.OutQuart).OnComplete(OnTransitionComplete);
		PlayState.GetInstance().ScrollToFirstLevel();
		AddGameObject(new DNTimer(ChangeToMainMenuState, 0.8f, 1));
	}
	
	void OnTransitionComplete()
	{

	}

	void ChangeToMainMenuState()
	{
		DNStateManager.GetInstance().PopState(); //pop ourselves
		DNStateManager.GetInstance().PushState("prefabs/states/mainmenustate");
		// The callback runs only after the main menu state has been pushed, and it is skipped when
		// InitData received null.
		if(callback != null)
			callback();
	}
}
