// Jobs 3 and 4: the endless round and the tutorial.
using UnityEngine;
using Xunit;

public class RoundTests
{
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
    HangmanController hangman = GameObject.Find("level_first(Clone)").GetComponentInChildren<HangmanController>();
    game.ShootRope();
    Assert.True(hangman.IsSaved());
    Assert.Contains("sound cut_rope_", game.Output);
    Assert.Contains("text \"1\" at (0, 560)", game.scene.Show());
    game.Run("wait 2.5");
    Assert.Null(GameObject.Find("level_first(Clone)"));
    Assert.True(GameObject.FindGameObjectWithTag("objects_camera").transform.position.y > 1000);
  }

  [Fact]
  public void AHangmanLeftAloneDiesAndTheResultsShowTheScore()
  {
    TestGame game = Playing();
    game.ShootRope();
    game.Run("down 0 0", "move -200 -60", "wait 22", "up -200 -60");
    Assert.Contains("sound die", game.Output);
    Assert.IsType<LoseState>(game.Top);
    Assert.Contains("flurry event event_end_game value=1", game.Output);
    string screen = game.scene.Show();
    Assert.Contains("text \"1\" at (0, 500)", screen);
    Assert.Contains("text \"1\" at (150, 360)", screen);
    Assert.Equal(1, TestGame.Data.GetBestScore());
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
    game.Run("drag 0 0 -298 30", "wait 0.5");
    Assert.Contains("sound cry_", game.Output);
    Assert.False(GameObject.Find("level_first(Clone)").GetComponentInChildren<HangmanController>().IsSaved());
    game.Run("wait 12");
    Assert.IsType<LoseState>(game.Top);
  }

  [Fact]
  public void TheFirstGameTeachesAndThenPlaysOrdinaryLevels()
  {
    TestGame game = new TestGame();
    game.Run("tap 0 200");
    Assert.IsType<TutorialAnimationState>(game.Top);
    game.Run("tap 0 -480", "wait 0.6");
    Assert.IsType<TutorialAnimationState>(game.Top);
    game.Run("wait 7", "tap 0 -480", "wait 0.6");
    Assert.Equal("states: PlayState", game.States);
    Assert.True(PlayState.GetInstance().hand.gameObject.activeSelf);
    Assert.True(PlayState.GetInstance().IsTutorial());
    game.ShootRope();
    Assert.False(PlayState.GetInstance().hand.gameObject.activeSelf);
    Assert.False(TestGame.Data.NeedShowTutorial());
    game.Run("wait 2.5");
    Assert.False(PlayState.GetInstance().IsTutorial());
    game = game.Restart();
    Assert.NotNull(GameObject.Find("level_first(Clone)"));
    game.Run("tap 0 200");
    Assert.Equal("states: PlayState", game.States);
  }
}
