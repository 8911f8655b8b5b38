/*
 * Lays out every challenge as a horizontally paged grid of 4 by 4 buttons, 1000 units per page,
 * and lets the player drag or flick between pages. Init spawns and marks the buttons and picks the
 * starting page. The mouse handlers move the button layer during a drag and snap it to a page on
 * release. The page index is static, so reopening returns to the last page viewed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SelectChallengeState : DNSwipableGameState {
	public GameObject allContainer;
	public Text progress;
	public DNGuiObject buttonBack;
	public DNStatusPoints statusPoints;

	private float touchPoint;
	public Transform buttonsLayer;
	private float oldLayerX;
	private int mouseDownScreen;
	private bool scrolling;
	private bool hidding;
	private int screensCount;
	private static int currentScreen = -1;
	private static SelectChallengeState g_instance;
	private float speedToSwipeOnNextScreen = 1200f;
	private int columnsCount = 4;
	private int rowsCount = 4;

	private List<DNButtonChallenge> buttons = new List<DNButtonChallenge> ();

	public SelectChallengeState () {
	}

	public static SelectChallengeState GetInstance() {
		return g_instance;
	}

	public override void Init()
	{
		base.Init ();
		g_instance = this;

		int i = 0;

		int total_screens = new Challenges ().all.Length;
		// total_screens holds the challenge count, and integer division by 16 per page gives the
		// page count, e.g. 48 challenges make 3 pages.
		screensCount = total_screens / (columnsCount * rowsCount);

		float start_x = -((columnsCount - 1) / 2f) * 170f;
		float start_y = (rowsCount - 1) / 2f * 170f + 130f;

		for (int screen = 0; screen < screensCount; ++screen) {

			for (int col = 0; col < columnsCount; ++col) {
				for (int row = 0; row < rowsCount; ++row) {
					DNButtonChallenge button = Pool.Spawn ("challenge_button").gameObject.GetComponent<DNButtonChallenge> ();
					button.transform.SetParent (buttonsLayer);
					button.text.text = (i + 1).ToString ();
					buttons.Add (button);
					if (GameData.GetInstance ().IsChallengeCompleted (i)) {
						button.SetCompleted ();
					} else if (GameData.GetInstance ().IsChallengeLocked (i)) {
						button.SetLocked ();
					}
					// row steps along x and col steps down in y, 170 units apart, so numbers run
					// left to right then top to bottom; page p adds p × 1000 to x.
					button.transform.localPosition = new Vector3 (start_x + (row * 170f) + (screen * 1000f), start_y - (col * 170f));
					AddGuiObject (button);
					AddGameObject (button);
					int tmp = i;
					button.SetHandler (() => {OnChallengeTouch (tmp);});
					i++;
				}
			}
		}

		progress.text = GameData.GetInstance ().GetChallengesCompleted () + " / " + total_screens;
		buttonBack.SetHandler (OnBackTouch);

		int challenge_number = 0;

		// Example: with challenges 0 to 20 completed, challenge 21 is the first incomplete one, on
		// page 1, so the scan stops there; if all are completed it ends on the last page.
		if (currentScreen == -1) {
			for (int screen = 0; screen < screensCount; ++screen) {
				SetCurrentScreen (screen);
				bool check_next = true;
				for (int col = 0; col < columnsCount; ++col) {
					for (int row = 0; row < rowsCount; ++row) {

						if (!GameData.GetInstance ().IsChallengeCompleted (challenge_number)) {
							// Setting col past its limit ends the column loop as well as the row
							// loop broken here.
							col = 1000;
							check_next = false;
							break;
						}
						challenge_number++;
					}
				}
				if (!check_next) {
					break;
				}
			}

		}
		buttonsLayer.transform.localPosition = new Vector3 (-(float)currentScreen * 1000, 0);

		statusPoints.Init (screensCount);

		SetCurrentScreen (currentScreen);

		// Pages left of the current one stay hidden until the timer below shows every button after
		// 0.8 s.
		HideLeftButtons ();

		AddGameObject(new DNTimer(ShowLeftButtons, 0.8f, 1));
	}

	override public void OnMouseMove(Vector2 pos) {
		base.OnMouseMove (pos);
		if (hidding) {
			return;
		}
		if (scrolling) {
			// x follows the finger from the layer's position at press time; overshoot past either
			// end is halved, e.g. with 3 pages x = -2200 becomes -2100 and x = 100 becomes 50.
			float x = oldLayerX + pos.x - touchPoint;
			float left_bounderi = 0f;
			float right_bounderi = -(1000f * (screensCount - 1));
			if (x > left_bounderi) {
				x *= 0.5f;
			}
			if (x < right_bounderi) {
				x = right_bounderi + (x - right_bounderi) * 0.5f;
			}
			buttonsLayer.transform.localPosition = new Vector3 (x, buttonsLayer.transform.localPosition.y, buttonsLayer.transform.localPosition.z);
		}
		// The page indicator tracks the nearest page while dragging, e.g. x = -1400 rounds to page
		// 1.
		SetCurrentScreen( (int)Math.Round(-buttonsLayer.transform.localPosition.x / 1000f) );
	}

	override public bool OnMouseUp(Vector2 pos) {
		base.OnMouseUp (pos);
		if (hidding) {
			return false;
		}
		// A flick counts only if the drag stayed on its starting page and moved over 20 units;
		// speed below -1200 goes forward, above 1200 back, otherwise it snaps to the rounded page.
		if (mouseDownScreen == currentScreen && Mathf.Abs (touchPoint - pos.x) > 20f) {
			Vector3 speed = CalcSpeed();
			float x = speed.x;
			if (x < -speedToSwipeOnNextScreen) {
				currentScreen++;
			}
			if (x > speedToSwipeOnNextScreen) {
				currentScreen--;
			}
		}
		scrolling = false;
		SetCurrentScreenWithAnim ( currentScreen);
		return false;
	}

	override public bool OnMouseDown(Vector2 pos) {
		base.OnMouseDown (pos);
		if (hidding) {
			return false;
		}
		if (buttonBack.OnMouseDown (pos)) {
			return false;
		}
		mouseDownScreen = currentScreen;
		// Stopping the snap tween lets a new drag start from the layer's current position.
		buttonsLayer.transform.DOKill ();
		scrolling = true;
		oldLayerX = buttonsLayer.transform.localPosition.x;
		touchPoint = pos.x;
		return false;
	}

	private void OnBackTouch()
	{
		GoMainMenu ();
	}

	private void GoMainMenu()
	{
		hidding = true;
		DisableAllButtons ();
		MainMenuState.GetInstance ().ScrollBack ();
		allContainer.transform.DOLocalMoveX (1500f, 0.8f).OnComplete (DNStateManager.GetInstance ().PopState);
		buttonsLayer.DOKill ();
		HideLeftButtons ();
	}

	private void HideLeftButtons()
	{
		int i = 0;
		for (int screen = 0; screen < currentScreen; ++screen) {
			for (int row = 0; row < rowsCount; ++row) {
				for (int col = 0; col < columnsCount; ++col) {
					buttons[i].gameObject.SetActive(false);
					i++;
				}
			}
		}
	}

	private void ShowLeftButtons()
	{
		foreach(DNButtonChallenge b in buttons) {
			b.gameObject.SetActive (true);
		}
	}

	public override void OnAndroidBackTouch()
	{
		OnBackTouch ();
	}

	private void OnChallengeTouch(int challenge_number)
	{
		ChallengeDescriptionState description = DNStateManager.GetInstance ().PushState ("prefabs/states/challengedescriptionstate") as ChallengeDescriptionState;
		description.SetData (challenge_number);
	}

	private void SetCurrentScreen(int screen)
	{
		currentScreen = screen;
		if (currentScreen < 0) {
			currentScreen = 0;
		}
		// Clamps to 0 to screensCount - 1, so stepping past either end in the flick handler lands
		// on the first or last page.
		if (currentScreen >= (screensCount - 1)) {
			currentScreen = screensCount - 1;
		}
		statusPoints.SetCurrentPoint (currentScreen);
	}

	public void SetCurrentScreenWithAnim(int screen)
	{
		currentScreen = screen;
		if (currentScreen < 0) {
			currentScreen = 0;
		}
		if (currentScreen >= (screensCount - 1)) {
			currentScreen = screensCount - 1;
		}
		statusPoints.SetCurrentPoint (currentScreen);
		buttonsLayer.transform.DOKill();
		buttonsLayer.transform.DOMoveX (-currentScreen * 1000, 0.8f).SetEase(Ease.OutQuint);
	}

	public void CompleteShowTweens()
	{
		allContainer.transform.DOComplete();
		ShowLeftButtons ();
	}

  public override void Cleanup()
  {
    Transform poolTransform = Pool.GetPoolTransform();

    for(int i = 0; i < buttons.Count; ++i){
      buttons[i].transform.SetParent(poolTransform);
    }

    Pool.DespawnAll();
  }
}
