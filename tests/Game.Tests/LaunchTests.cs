// Jobs 1, 2 and 9: launch, the main menu and its settings, the quit dialog, progress kept.
using UnityEngine;
using Xunit;

public class LaunchTests
{
  [Fact]
  public void LaunchShowsTheMenuOverTheFirstLevel()
  {
    TestGame game = new TestGame();
    Assert.Equal("states: PlayState > MainMenuState", game.States);
    Assert.Contains("sound sound/music", game.Output);
    Assert.Contains("text \"Tap to play\"", game.scene.Show());
    Assert.NotNull(GameObject.Find("level_tutorial(Clone)"));
    game = game.Restart();
    Assert.NotNull(GameObject.Find("level_tutorial(Clone)"));

    TestGame russian = new TestGame(null, "Russian");
    Assert.Contains("text \"Коснитесь, чтобы играть\"", russian.scene.Show());
  }
}
