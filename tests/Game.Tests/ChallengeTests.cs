// The challenges list, a challenge's description and play, completed and failed.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a new game on its own temporary data folder, and drives it through screen taps,
/// drags and waits given in scene coordinates.
/// </summary>
public class ChallengeTests
{
  /// <summary>
  /// Completions are written to saved data before the list is opened, so the list is built with
  /// them; the tap then opens the challenges list.
  /// </summary>
  static TestGame OpenList(params int[] completed)
  {
    TestGame game = new TestGame();
    foreach (int c in completed) TestGame.Data.CompleteChallenge(c);
    game.Run("tap 300 -450", "wait 1");
    return game;
  }

  static List<DNButtonChallenge> Buttons()
  {
    // Reads the list's private button collection by reflection; it only has content once the list
    // screen has been built.
    return (List<DNButtonChallenge>)typeof(SelectChallengeState).GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SelectChallengeState.GetInstance());
  }

  [Fact]
  public void TheListMarksCompletedAndLockedAndPagesByDrag()
  {
    TestGame game = OpenList(0);
    Assert.IsType<SelectChallengeState>(game.Top);
    Assert.Contains("text \"1 / 32\"", game.scene.Show());
    // With only challenge 0 completed, the next challenge is unlocked and the ones after it stay
    // locked.
    Assert.True(Buttons()[0].checkMark.enabled);
    Assert.False(Buttons()[1].lockIcon.activeSelf);
    Assert.True(Buttons()[2].lockIcon.activeSelf);
    SelectChallengeState list = SelectChallengeState.GetInstance();
    // A quick 400-unit swipe to the left turns to the second page, which sits at x = -1000.
    game.Run("drag 300 -250 -100 -250 0.15", "wait 1");
    Assert.Equal(-1000, list.buttonsLayer.localPosition.x, 0);
    // A slow, short drag does not turn the page, and the list snaps back to where it was.
    game.Run("drag -300 -250 -200 -250 0.5", "wait 1");
    Assert.Equal(-1000, list.buttonsLayer.localPosition.x, 0);
    game.Run("drag -300 -250 300 -250 0.15", "wait 1");
    Assert.Equal(0, list.buttonsLayer.localPosition.x, 0);
    game.Run("tap -380 -520", "wait 1");
    Assert.IsType<MainMenuState>(game.Top);
    Assert.Equal(0, MainMenuState.GetInstance().allContainer.transform.localPosition.x, 0);
  }

  [Fact]
  public void ABirdChallengeCompletesIsSavedAndReturnsToTheListAndTheMenu()
  {
    TestGame game = OpenList();
    // Opens the first challenge's description; every level is replaced only after that, so the
    // challenge plays the birds level.
    game.Run("tap -255 385", "wait 0.5");
    TestGame.OnlyLevel("level_birds");
    Assert.Contains("Make 1 birds fly away", game.scene.Show());
    game.Run("tap 200 -300", "wait 1.5");
    Assert.True(PlayState.GetInstance().IsPoisonedArrows());
    game.ShootRope();
    Assert.Contains("sound sparrow_fly", game.Output);
    Assert.Contains("sound challenge_completed", game.Output);
    // After the completion delay, the list is back on top of the menu.
    game.Run("wait 4");
    Assert.Equal("states: PlayState > MainMenuState > SelectChallengeState", game.States);
    Assert.Contains("text \"1 / 32\"", game.scene.Show());
    game.Run("tap -380 -520", "wait 1");
    game.Play();
    game.ShootRope();
    Assert.Contains("text \"1\" at (0, 560)", game.scene.Show());
    // Restarting on the same data folder checks that the completion was saved.
    game = game.Restart();
    Assert.True(TestGame.Data.IsChallengeCompleted(0));
  }

  [Fact]
  public void AFailedChallengeReturnsToItsDescription()
  {
    TestGame game = OpenList(0);
    // Opens the second challenge, which completing the first unlocked, then waits without shooting
    // until it fails.
    game.Run("tap -85 385", "wait 0.5", "tap 200 -300", "wait 1.5", "wait 21");
    Assert.Contains("sound challenge_failed", game.Output);
    Assert.False(TestGame.Data.IsChallengeCompleted(1));
    game.Run("wait 4");
    Assert.IsType<ChallengeDescriptionState>(game.Top);
    Assert.Contains("Destroy 1 bottles", game.scene.Show());
  }

  [Fact]
  public void ALockedChallengeCannotBePlayed()
  {
    TestGame game = OpenList();
    // The third challenge is locked, so pressing play leaves the description on top and records no
    // play.
    game.Run("tap 85 385", "wait 0.5", "tap 200 -300", "wait 1.5");
    Assert.IsType<ChallengeDescriptionState>(game.Top);
    Assert.False(TestGame.Data.ChallengePlayed());
    game.Run("tap -200 -300", "wait 0.7");
    Assert.IsType<SelectChallengeState>(game.Top);
  }
}
