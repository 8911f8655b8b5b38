/*
 * Quit confirmation dialog: Yes saves game data and then quits the application; No or the Android
 * back key plays the hide tweens and pops the dialog after 0.5 s.
 */
using UnityEngine;

public class QuitState : DNGameState {
  public DNButtonUpDownText buttonYes;
  public DNButtonUpDownText buttonNo;

  public override void Init()
  {
    buttonYes.SetHandler(OnYesTouch);
    buttonNo.SetHandler(OnNoTouch);
  }

  private void OnYesTouch()
  {
    GameData.GetInstance().Save ();

    Application.Quit();
  }

  public override void UpdateLogic(float dt)
  {
    base.UpdateLogic(dt);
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
