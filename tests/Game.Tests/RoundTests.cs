// The endless round and the tutorial.
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
  /// <summary>
  /// Shared start for these tests: the tutorial is marked shown, the restart loads level_first, and
  /// Play starts the round.
  /// </summary>
  static TestGame Playing()
  {
    TestGame game = new TestGame();
    TestGame.Data.OnTutorialShowed();
    game = game.Restart();
    game.Play();
    return game;
  }

  [Fact]
  public void AShotAtTheRopeFreesTheHangmanAndTheNextLevelScrollsIn()
  {
    TestGame game = Playing();
    // The hangman is looked up before the shot, because its level is destroyed once the next one
    // scrolls in.
    HangmanController hangman = GameObject.Find("level_first(Clone)").GetComponentInChildren<HangmanController>();
    game.ShootRope();
    Assert.True(hangman.IsSaved());
    Assert.Contains("sound cut_rope_", game.Output);
    Assert.Contains("text \"1\" at (0, 560)", game.scene.Show());
    // In 2.5 s the next level scrolls in: the first level is destroyed and the objects camera has
    // moved above y 1000.
    game.Run("wait 2.5");
    Assert.Null(GameObject.Find("level_first(Clone)"));
    Assert.True(GameObject.FindGameObjectWithTag("objects_camera").transform.position.y > 1000);
  }

  [Fact]
  public void AHangmanLeftAloneDiesAndTheResultsShowTheScore()
  {
    TestGame game = Playing();
    game.ShootRope();
    // The bow is drawn toward (-200, -60) and held for 22 s before release, so the second hangman
    // dies before any arrow flies.
    game.Run("down 0 0", "move -200 -60", "wait 22", "up -200 -60");
    Assert.Contains("sound die", game.Output);
    Assert.IsType<LoseState>(game.Top);
    Assert.Contains("flurry event event_end_game value=1", game.Output);
    string screen = game.scene.Show();
    // Both numbers on the results screen read 1, matching the best score that GameData has kept.
    Assert.Contains("text \"1\" at (0, 500)", screen);
    Assert.Contains("text \"1\" at (150, 360)", screen);
    Assert.Equal(1, TestGame.Data.GetBestScore());
    // Try at (0, -450) pops LoseState and the score resets to 0; Take empties Output so the next
    // checks see only the new round's sounds.
    game.Run("tap 0 -450", "wait 1");
    Assert.Equal("states: PlayState", game.States);
    Assert.Contains("text \"0\" at (0, 560)", game.scene.Show());
    game.Take();
    game.ShootRope();
    Assert.Contains("sound bow_stretch", game.Output);
    Assert.Contains("text \"1\" at (0, 560)", game.scene.Show());
  }

  [Fact]
  public void AnArrowInTheBodyHurts()
  {
    TestGame game = Playing();
    // The drag toward (-298, 30) aims at the body instead of the rope: cry and stick sounds play,
    // and the hangman stays unsaved.
    game.Run("drag 0 0 -298 30", "wait 0.5");
    Assert.Contains("sound cry_", game.Output);
    Assert.Contains("sound stick_in_body_", game.Output);
    Assert.False(GameObject.Find("level_first(Clone)").GetComponentInChildren<HangmanController>().IsSaved());
    HingeJoint2D stuck = GameObject.Find("level_first(Clone)").GetComponentInChildren<HingeJoint2D>();
    // The arrow's position in the body's local frame is recorded now and checked after death; it
    // must move less than 0.01, so the hinge keeps the arrow fixed to the swinging body.
    Vector3 onBody = stuck.connectedBody.transform.InverseTransformPoint(stuck.transform.position);
    game.Run("wait 12");
    Assert.IsType<LoseState>(game.Top);
    Assert.True((onBody - stuck.connectedBody.transform.InverseTransformPoint(stuck.transform.position)).magnitude < 0.01f);
  }

  /// <summary>Past the first level, every level is the given one.</summary>
  static TestGame PlayingOn(string level)
  {
    TestGame game = Playing();
    TestGame.OnlyLevel(level);
    game.ShootRope();
    // level_first is rescued and given 2.5 s to scroll away, and Take empties Output, so the
    // caller starts on the named level with no earlier sounds.
    game.Run("wait 2.5");
    game.Take();
    return game;
  }

  [Fact]
  public void AShotThroughTheBonusBowFreesTheHangmanWithASecondArrow()
  {
    TestGame game = PlayingOn("level_lake");
    HangmanController hangman = GameObject.Find("level_lake(Clone)").GetComponentInChildren<HangmanController>();
    // The bubble sound and the score of 2 show that the second arrow freed the hangman: one point
    // for level_first and one for this rescue.
    game.Run("drag 0 0 -250 200", "wait 1");
    Assert.Contains("sound bubble", game.Output);
    Assert.True(hangman.IsSaved());
    Assert.Contains("text \"2\" at (0, 560)", game.scene.Show());
  }

  [Fact]
  public void CatFrogWoodAndBrickAnswerTheArrowAndARavenCountsAsABird()
  {
    TestGame game = PlayingOn("level_farm");
    Transform level = GameObject.Find("level_farm(Clone)").transform;
    Transform frog = level.Find("frog");
    // Two identical shots each make the cat answer; two occurrences split the text into three
    // pieces, hence Length - 1.
    game.Run("drag 0 0 -250 320", "wait 1", "drag 0 0 -250 320", "wait 1");
    Assert.Equal(2, game.Take().Split("sound cat").Length - 1);
    Vector3 was = frog.position;
    game.Run("drag 0 0 -450 300", "wait 0.3");
    Assert.Contains("sound frog", game.Take());
    // A destroyed Transform compares as false: the frog still exists 0.3 s after the hit and has
    // dropped lower, and it is gone one second later.
    Assert.True(frog);
    Assert.True(frog.position.y < was.y);
    game.Run("wait 1");
    Assert.False(frog);
    game.Run("drag 0 0 -350 -350", "wait 0.5");
    Assert.Contains("sound rebound", game.Take());
    game.Run("drag 0 0 -500 -315", "wait 0.5");
    Assert.Contains("sound stick_in_wood", game.Take());
    // The single enabled hinge is the arrow stuck in the wood; its position is unchanged 2 s
    // later, so it stays pinned.
    Transform stuck = level.GetComponentsInChildren<HingeJoint2D>().Single(h => h.enabled).transform;
    Vector3 at = stuck.position;
    game.Run("wait 2");
    Assert.Equal(at, stuck.position);

    game = new TestGame();
    // A new game whose taps go from the menu into a round; OnlyLevel is set before the last tap,
    // so that round loads level_lake.
    game.Run("tap 300 -450", "wait 1", "tap -255 385", "wait 0.5");
    TestGame.OnlyLevel("level_lake");
    game.Run("tap 200 -300", "wait 1.5");
    Transform griffin = GameObject.Find("level_lake(Clone)").transform.Find("griffin");
    game.Run("drag 0 0 -300 -300", "wait 0.25");
    Assert.Contains("sound griffin", game.Output);
    // The hit griffin rises above local y 200.
    Assert.True(griffin.localPosition.y > 200);
    game.Run("drag 0 0 -250 200", "wait 2.5");
    Assert.DoesNotContain("sound raven_fly", game.Output);
    // The raven is taken from the level before the rope shot; raven_fly sounds only after that
    // shot, the raven object still exists, and the challenge is reported completed.
    Transform raven = griffin.parent.parent.GetComponentsInChildren<RavenController>().Last().transform;
    game.ShootRope();
    Assert.Contains("sound raven_fly", game.Output);
    Assert.True(raven);
    Assert.Contains("sound challenge_completed", game.Output);
  }

  [Fact]
  public void TheFirstGameTeachesAndThenPlaysOrdinaryLevels()
  {
    // Without the tutorial flag, the play tap opens TutorialAnimationState, and Continue at (0,
    // -480) does nothing until the roughly 7 s animation ends.
    TestGame game = new TestGame();
    game.Run("tap 0 200");
    Assert.IsType<TutorialAnimationState>(game.Top);
    game.Run("tap 0 -480", "wait 0.6");
    Assert.IsType<TutorialAnimationState>(game.Top);
    game.Run("wait 7", "tap 0 -480", "wait 0.6");
    Assert.Equal("states: PlayState", game.States);
    Assert.True(PlayState.GetInstance().hand.gameObject.activeSelf);
    Assert.True(PlayState.GetInstance().IsTutorial());
    // The rope shot hides the hand and clears NeedShowTutorial at once, but IsTutorial stays true
    // until the next level has scrolled in 2.5 s later.
    game.ShootRope();
    Assert.False(PlayState.GetInstance().hand.gameObject.activeSelf);
    Assert.False(TestGame.Data.NeedShowTutorial());
    game.Run("wait 2.5");
    Assert.False(PlayState.GetInstance().IsTutorial());
    // After the restart, level_first loads and a play tap leads straight to PlayState.
    game = game.Restart();
    Assert.NotNull(GameObject.Find("level_first(Clone)"));
    game.Run("tap 0 200");
    Assert.Equal("states: PlayState", game.States);
  }
}
