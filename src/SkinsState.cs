/*
 * Builds a horizontal strip of shirt icons from GameData, showing a lock sprite for each skin that
 * is not unlocked, and lets the player drag and fling it. OnMouseDown records where the drag
 * starts, OnMouseMove moves the layer with the finger, and OnMouseUp turns the drag into speedX.
 * UpdateLogic then slows that speed each frame, snaps the strip when it is slow, and animates icon
 * scale and outline alpha. OnUpdateLayerPos keeps the layer inside its limits and selects the
 * nearest index, and SetCurrentIcon refreshes the buttons from that index. The hidding and showing
 * flags block input and motion while the enter and exit tweens run.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

/// <summary>
/// Carousel of shirt skins placed every iconsDistanceX along skinsLayer. The icon nearest the
/// layer's centre becomes currentIcon. It grows to maxIconScale and its outline fades in.
/// </summary>
public class SkinsState : DNSwipableGameState
{
	
	public GameObject allContainer;
	public DNGuiObject buttonPlay;
	public DNGuiObject buttonLock;
	public DNGuiObject buttonUnlock;
	public DNGuiObject buttonLike;
	public DNGuiObject buttonBack;
	public CoinsPanel coinsPanel;

	public Transform skinsLayer;

	/// <summary>
	/// These three lists are filled together in Init, so index i in each one refers to skin ID i.
	/// </summary>
	private List<GameObject> icons = new List<GameObject>();
	private List<bool> iconsUnlocked = new List<bool>();
	private List<SpriteRenderer> outlines = new List<SpriteRenderer>();

	private float touchPoint;
	private float speedX;
	/// <summary>
	/// Deceleration in units per second squared, applied while the strip coasts after a fling.
	/// </summary>
	private float accelX = 2500;
	private float oldLayerX;
	private int currentIcon;
	/// <summary>
	/// Starts true so that input and UpdateLogic are ignored until the entry slide in ShowSkins
	/// completes.
	/// </summary>
	private bool showing = true;

	private float maxSpeed = 2000;
	private float minSpeed = 350;
	private float iconsDistanceX = 200;
	private float minIconScale = 0.5f;
	private float maxIconScale = 1f;

	private bool scrolling = false;
	private bool hidding = false;

	public override void Init ()
	{
		base.Init ();
		
		coinsPanel = ShopState.GetInstance().coinsPanel;
		
		// Init later indexes icons and outlines with this ID, so it must lie in
		// 0..TotalSkinsCount()-1.
		currentIcon = GameData.GetInstance().GetCurrentSkinID();
		
		for(int i=0; i < GameData.GetInstance().TotalSkinsCount(); i++)
		{
			bool unlocked = GameData.GetInstance().IsSkinUnlocked(i);
			
			GameObject icon = new GameObject();
			icon.transform.SetParent(skinsLayer);
			SpriteRenderer renderer = icon.AddComponent<SpriteRenderer>();
			renderer.sprite = Resources.Load<Sprite>(unlocked? "skins/skin_"+i+"/t-shirt_"+i : "skins/t-shirt_lock");
			// Icon i sits at x = i*200 in layer space, so centring icon i needs the layer at x =
			// -i*200.
			icon.transform.localPosition = new Vector3(i*iconsDistanceX, 0);
			icon.transform.localScale = Vector3.one*minIconScale;
			
			GameObject outline = new GameObject();
			SpriteRenderer rOut = outline.AddComponent<SpriteRenderer>();
			rOut.transform.SetParent(skinsLayer);
			rOut.sprite = Resources.Load<Sprite>("skins/t-shirt_outline");
			// Same x as its icon, with z shifted by 0.01; the outline starts fully transparent.
			rOut.transform.localPosition = new Vector3(i*iconsDistanceX, 0, 0.01f);
			rOut.color = new Color(1,1,1,0);
			
			outlines.Add(rOut);
			icons.Add(icon);
			iconsUnlocked.Add(unlocked);
		}
		
		icons[currentIcon].transform.localScale = Vector3.one*maxIconScale;
		outlines[currentIcon].color = new Color(1,1,1,1);
		
		ShowSkins();
		
		buttonPlay.SetHandler(OnPlayTouch);
		buttonBack.SetHandler(GoMainMenu);
		buttonLike.SetHandler(OnLikeTouch);
		buttonUnlock.SetHandler(OnUnlockTouch);
		CalcButtonsVisible();
		UpdateLogic(0);
	}
	
	void ShowSkins()
	{
		foreach(GameObject icon in icons){
			SpriteRenderer renderer = icon.GetComponent<SpriteRenderer>();
			renderer.color = new Color(1, 1, 1, 0);
			renderer.DOFade(1, 0.7f).SetDelay(0.4f);
		}
		foreach(SpriteRenderer renderer in outlines){
			renderer.color = new Color(1, 1, 1, 0);
		}
		outlines[currentIcon].DOFade(1, 0.7f);
		
		float scrollPos = -currentIcon * iconsDistanceX;
		// The layer starts six icon widths (1200 units) away from its resting place and then
		// slides in. For example, with currentIcon 2 the resting place is -400; the start is -1600
		// if the current skin is in the first half, otherwise 800.
		float center1PanelMoveX = scrollPos + -(GameData.GetInstance().IsCurrentSkinInFirstHalf() ? 1 : -1) * iconsDistanceX*6;
		skinsLayer.transform.localPosition = new Vector3(center1PanelMoveX, skinsLayer.transform.localPosition.y);
		// showing is cleared only when this slide completes, which re-enables dragging and
		// per-frame updates.
		skinsLayer.transform.DOMoveX(scrollPos, 0.7f).SetDelay(0.4f).OnComplete(()=>showing = false);
	}
	
	void CalcButtonsVisible()
	{
		// Returns early for an out-of-range index, so the list lookups below cannot throw.
		if(currentIcon >= icons.Count || currentIcon <= -1)
			return;
		
		if(currentIcon-1 == -10) //если это фейсбучный шар
		{
			if(!iconsUnlocked[currentIcon]) //если шар был открыт, то кнопка лики
			{
				buttonLock.gameObject.SetActive(false);
				buttonPlay.gameObject.SetActive(false);
				buttonLike.gameObject.SetActive(true);
			}
			else //иначе кнопка рай чтоб его получить себе
			{
				buttonLock.gameObject.SetActive(false);
				buttonPlay.gameObject.SetActive(true);
				buttonLike.gameObject.SetActive(false);
			}
			return;
		}
		
		// Of the three buttons, only one stays visible: play for an unlocked skin, lock otherwise.
		// buttonUnlock is not toggled here.
		if(iconsUnlocked[currentIcon]) //если шар был открыт, то кнопка рай
		{
			buttonLock.gameObject.SetActive(false);
			buttonPlay.gameObject.SetActive(true);
			buttonLike.gameObject.SetActive(false);
		}
		else //иначе кнопка луки
		{
			buttonLock.gameObject.SetActive(true);
			buttonPlay.gameObject.SetActive(false);
			buttonLike.gameObject.SetActive(false);
		}
	}
	
	public override void OnMouseMove (Vector2 pos)
	{
		base.OnMouseMove (pos);
		
		if(hidding || showing)
			return;
		
		// New layer x = layer x at touch-down + finger displacement. For example, oldLayerX -400,
		// touchPoint 100 and pos.x 160 give -340.
		if(scrolling)
			skinsLayer.transform.localPosition = new Vector3(oldLayerX + pos.x-touchPoint, skinsLayer.transform.localPosition.y, skinsLayer.transform.localPosition.z);
		
		OnUpdateLayerPos();
	}
	
	public override bool OnMouseUp (Vector2 pos)
	{
		base.OnMouseUp (pos);
		
		if(hidding || showing)
			return false;
		
		if(scrolling)
			speedX = CalcSpeed().x *2.5f;
		
		scrolling = false;
		
		if(speedX > maxSpeed)
			speedX = maxSpeed;
		if(speedX < -2000)
			speedX = -2000;
		
		// A slow release gets no coasting; the strip instead tweens back to the selected icon over
		// 0.8 s.
		if(Math.Abs(speedX) < minSpeed && !hidding)
		{
			speedX = 0;
			SetCurrentIconWithAnim(currentIcon);
		}
		
		return false;
	}
	
	public override bool OnMouseDown (Vector2 pos)
	{
		base.OnMouseDown (pos);
		
		// The checks short-circuit, so once one button takes the press the later buttons are not
		// asked. No drag starts in that case, but ShopState still receives the press on both
		// paths.
		if(hidding || showing || buttonLock.OnMouseDown(pos) || buttonPlay.OnMouseDown(pos) || buttonBack.OnMouseDown(pos))
			return ShopState.GetInstance().OnMouseDown(pos);
		
		// Stops any running snap or entry tween so the drag starts from where the layer currently
		// is.
		skinsLayer.transform.DOKill(false);
		scrolling = true;
		oldLayerX = skinsLayer.transform.localPosition.x;
		touchPoint = pos.x;
		
		return ShopState.GetInstance().OnMouseDown(pos);
	}
	
	public void SetCurrentIconWithAnim(int icon)
	{
		currentIcon = icon;
		skinsLayer.transform.DOKill(false);
		skinsLayer.transform.DOMoveX(-currentIcon * iconsDistanceX, 0.8f).SetEase(Ease.OutQuint);
		CalcButtonsVisible();
	}
	
	public void SetCurrentIcon(int icon)
	{
		// The buttons are refreshed only when the index actually changes, because OnUpdateLayerPos
		// calls this every frame.
		if(currentIcon != icon){
			currentIcon = icon;
			CalcButtonsVisible();
		}
	}
	
	public override void UpdateLogic (float dt)
	{
		base.UpdateLogic (dt);
		
		if(hidding || showing)
			return;
		
		if(!scrolling && speedX != 0){
			if(speedX > 0){
				// Speed falls by accelX*dt toward zero but is held at 315 or more in size. For
				// example, 1000 with dt 0.1 becomes 750. Because 315 is below minSpeed (350), a
				// coasting strip always slows enough to be snapped at an icon crossing.
				speedX -= dt*accelX;
				if(speedX < 315)
					speedX = 315;
			}
			else{
				speedX += dt*accelX;
				if(speedX > -315)
					speedX = -315;
			}
			
			// a and b are the ceiling of the icon index before and after this step, and they
			// differ when the layer crosses a multiple of 200. For example, x -390 gives a =
			// ceil(1.95) = 2, and moving to -410 gives b = ceil(2.05) = 3.
			int a = (int)Math.Ceiling(-skinsLayer.transform.localPosition.x/iconsDistanceX);
			skinsLayer.transform.localPosition = new Vector3(speedX*dt + skinsLayer.transform.localPosition.x, skinsLayer.transform.localPosition.y, skinsLayer.transform.localPosition.z);
			int b = (int)Math.Ceiling(-skinsLayer.transform.localPosition.x/iconsDistanceX);
			
			if(a != b){ //если только прошли мимо шара центрального
				//+ фиксируем его на месте, если скорость ниже заданной
				if(Math.Abs(speedX) < minSpeed)
				{
					// Snaps to currentIcon, which the previous frame's OnUpdateLayerPos chose as
					// the icon nearest the centre.
					skinsLayer.transform.localPosition = new Vector3(-currentIcon * iconsDistanceX, skinsLayer.transform.localPosition.y, skinsLayer.transform.localPosition.z);
					speedX = 0;
				}
			}
		}
		
		OnUpdateLayerPos();
		
		for(int i=0; i < icons.Count; i++){
			if(currentIcon == i)
			{
				// The scale changes by 6*maxIconScale per second, so going from 0.5 to 1 takes
				// about 0.083 s. The else branches clamp any overshoot.
				if(icons[i].transform.localScale.x < maxIconScale)
					icons[i].transform.localScale += Vector3.one*6*maxIconScale*dt;
				else
					icons[i].transform.localScale = Vector3.one*maxIconScale;
			}
			else
			{
				if(icons[i].transform.localScale.x > minIconScale)
					icons[i].transform.localScale -= Vector3.one*6*maxIconScale*dt;
				else
					icons[i].transform.localScale = Vector3.one*minIconScale;
			}
			
			// Outline alpha tracks scale: 0 at minIconScale, 1 at maxIconScale, e.g. 0.5 at scale
			// 0.75.
			float alpha = (icons[i].transform.localScale.x - minIconScale) / (maxIconScale-minIconScale);
			outlines[i].color = new Color(1,1,1, alpha);
		}
	}
	
	void OnUpdateLayerPos()
	{
		// Rounds to the nearest icon; for example, x -290 gives -(-290)/200 = 1.45, which rounds
		// to icon 1.
		int currIcon = (int)Math.Round(-skinsLayer.transform.localPosition.x / iconsDistanceX);
		if(currIcon < 0)
			currIcon = 0;
		if(currIcon > icons.Count-1)
			currIcon = icons.Count-1;
		
		// Keeps the layer x within -(count-1)*200..0 and stops coasting at either end. This
		// Vector3 also sets z to 0.
		if(skinsLayer.transform.localPosition.x >= 0){
			skinsLayer.transform.localPosition = new Vector3(0, skinsLayer.transform.localPosition.y);
			speedX = 0;
		}
		if(skinsLayer.transform.localPosition.x <= -iconsDistanceX*(icons.Count-1)){
			skinsLayer.transform.localPosition = new Vector3(-iconsDistanceX*(icons.Count-1), skinsLayer.transform.localPosition.y);
			speedX = 0;
		}
		
		SetCurrentIcon(currIcon);
	}
	
	void OnPlayTouch()
	{
		// The chosen skin is saved before the exit starts, so only the Play button commits a
		// selection.
		GameData.GetInstance().SetCurrentSkin(currentIcon);
		GoMainMenu();
	}
	
	void GoMainMenu()
	{
		// Set first so that drag handling and UpdateLogic stop while the icons fade and the
		// container slides out.
		hidding = true;
		foreach(GameObject icon in icons){
			SpriteRenderer renderer = icon.GetComponent<SpriteRenderer>();
			renderer.DOKill(false);
			renderer.DOFade(0, 0.35f);
		}
		foreach(SpriteRenderer renderer in outlines){
			renderer.DOKill(false);
			renderer.DOFade(0, 0.35f);
		}
		
		DisableAllButtons();
		MainMenuState.GetInstance().ScrollBack();
		
		// The state is popped only after the 0.8 s slide to x 1500 has finished.
		allContainer.transform.DOLocalMoveX(1500, 0.8f).OnComplete(DNStateManager.GetInstance().PopState);
		ShopState.GetInstance().GoMainMenu();
	}
	
	void OnLikeTouch()
	{
		
	}
	
	void OnUnclockFacebookBall()
	{
		DisableAllButtons();
		AddGameObject(new DNTimer(UpdateState, 0.01f, 1));
	}
	
	void UpdateState()
	{
		DNStateManager.GetInstance().PushState<PauseToMainMenuTransitionState>().SetTransitionTime(0.35f);
	}

	void OnUnlockTouch()
	{
		// This only checks for at least 200 coins; the coins are deducted later, in
		// UnlockNewSkinState.InitData.
		if(GameData.GetInstance().HasLockedSkins() && GameData.GetInstance().GetCoins() >= 200)
		{
			hidding = true;

			ShopState.GetInstance().ScrollAllContainerLeft();
			allContainer.transform.DOLocalMoveX(-1500, 0.8f).OnComplete(OnUnlockNewSkinTransitionComplete);
			PlayState.GetInstance().ScrollToEmptyLevel(Constants.OFFSET_RIGHT);
			
			foreach(GameObject icon in icons){
				SpriteRenderer renderer = icon.GetComponent<SpriteRenderer>();
				renderer.DOKill(false);
				renderer.DOFade(0, 0.3f);
			}
			foreach(SpriteRenderer renderer in outlines){
				renderer.DOKill(false);
				renderer.DOFade(0, 0.3f);
			}

		}
		else
		{
			// Completes any shake that is still running first, so that repeated taps start each
			// shake from the panel's resting position.
			coinsPanel.transform.DOComplete();
			coinsPanel.transform.DOShakePosition(0.3f,20f,10,0,false, true);
		}
	}

	void OnUnlockNewSkinTransitionComplete()
	{
		DNStateManager.GetInstance().PopState();
		// Two states are popped before the unlock state is pushed.
		DNStateManager.GetInstance().PopState();

		UnlockNewSkinState state = DNStateManager.GetInstance().PushState("prefabs/states/unlocknewskinstate") as UnlockNewSkinState;
		// A random skin ID is passed with a null callback, so UnlockNewSkinState does not call
		// back after it closes.
		state.InitData(GameData.GetInstance().GetRandomSkinID(), null);
	}
	
	public override void OnAndroidBackTouch ()
	{
		GoMainMenu();
	}
}
