/*
 * Rating prompt: Init records each showing with GameData, Yes also records the click and opens the
 * rating, and every path closes the dialog by hiding it and popping after 0.5 s.
 */
using UnityEngine;

public class RateState : DNGameState {
  public DNButtonUpDownText buttonYes;
  public DNButtonUpDownText buttonNo;

  public override void Init()
  {
    buttonYes.SetHandler(OnYesTouch);
    buttonNo.SetHandler(OnNoTouch);
		GameData.GetInstance ().OnShowRate ();
  }

	private void OnYesTouch()
	{
		GameData.GetInstance ().OnRateClick ();
		Utils.Rate ();
		OnNoTouch ();
	}

  private void OnNoTouch() {
    RunHideGuiTweens();
    AddGameObject(new DNTimer(delegate { DNStateManager.GetInstance().PopState(); }, 0.5f, 1));
  }

  public override void OnAndroidBackTouch()
  {
    OnNoTouch();
  }
}
