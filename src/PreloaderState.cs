/*
 * On its second update only, replaces itself with endless play, loads the first level and pushes
 * the main menu over it.
 */
using UnityEngine;

public class PreloaderState : DNGameState {
	private int counter = 0;
	public override void UpdateLogic(float dt)
	{
		counter++;
		
		if (counter == 2) {
			PlayState.SetEndlessInitType();
			DNStateManager.GetInstance().ChangeState("prefabs/states/playstate");
			PlayState.GetInstance().LoadFirstLevel();
			DNStateManager.GetInstance().PushState("prefabs/states/mainmenustate");
    }
  }
}
