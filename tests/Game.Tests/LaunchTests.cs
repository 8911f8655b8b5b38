// Launch, the main menu and its settings, the quit dialog, progress kept.
using System.Globalization;
using UnityEngine;
using Xunit;

public class LaunchTests
{
  [Fact]
  public void LaunchShowsTheMenuOverTheFirstLevel()
  {
    // A fresh TestGame starts with the menu pushed over the play state, and States lists the stack
    // from bottom to top, as the shop tests show when they push further states on the right.
    TestGame game = new TestGame();
    Assert.Equal("states: PlayState > MainMenuState", game.States);
    Assert.Contains("sound sound/music", game.Output);
    Assert.Contains("text \"Tap to play\"", game.scene.Show());
    Assert.NotNull(GameObject.Find("level_tutorial(Clone)"));
    // The tutorial flag is still unset, so the restart loads the tutorial level again;
    // MenuTests.TutorialDone sets the flag first and gets level_first instead.
    game = game.Restart();
    Assert.NotNull(GameObject.Find("level_tutorial(Clone)"));

    // The second argument picks the language; the first is the data folder, which
    // SoundOffIsRememberedAndFocusLossSaves passes to reuse saved progress.
    TestGame russian = new TestGame(null, "Russian");
    Assert.Contains("text \"Коснитесь, чтобы играть\"", russian.scene.Show());

    // With no language given, the menu text follows CultureInfo.CurrentCulture; the old culture is
    // restored in finally so later tests in the same process don't run in Portuguese.
    CultureInfo culture = CultureInfo.CurrentCulture;
    CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
    try {
      Assert.Contains("text \"Toque para jogar\"", new TestGame().scene.Show());
    } finally {
      CultureInfo.CurrentCulture = culture;
    }
  }
}

public class MenuTests
{
  /// <summary>
  /// Marks the tutorial as shown on the static data, then restarts so the new launch reads that
  /// flag and loads level_first instead of level_tutorial.
  /// </summary>
  static TestGame TutorialDone()
  {
    TestGame game = new TestGame();
    TestGame.Data.OnTutorialShowed();
    return game.Restart();
  }

  [Fact]
  public void TappingThePlayAreaLeavesPlayAlone()
  {
    TestGame game = TutorialDone();
    Assert.NotNull(GameObject.Find("level_first(Clone)"));
    // With the tutorial done, tapping the play area pops the menu and pushes no tutorial state,
    // leaving PlayState alone.
    game.Run("tap 0 200");
    Assert.Equal("states: PlayState", game.States);
  }

  [Fact]
  public void BackOpensTheQuitDialogAndNoClosesIt()
  {
    TestGame game = new TestGame();
    // The waits let the dialog's animation finish before the taps; (170, -120) is No here, and
    // (-170, -120) in YesSavesAndQuits is Yes.
    game.Run("key escape", "wait 0.3");
    Assert.IsType<QuitState>(game.Top);
    game.Run("tap 170 -120", "wait 0.7");
    Assert.Equal("states: PlayState > MainMenuState", game.States);
    // A tap far outside the dialog, at (-600, 600), closes it just as No does.
    game.Run("key escape", "wait 0.3", "tap -600 600", "wait 0.7");
    Assert.IsType<MainMenuState>(game.Top);
  }

  [Fact]
  public void YesSavesAndQuits()
  {
    TestGame game = new TestGame();
    TestGame.Data.AddCoins(30);
    game.Run("key escape", "wait 0.3", "tap -170 -120");
    Assert.True(game.scene.Quit);
    // ResetStatics drops the in-memory data, so Load has to read the saved file; getting 30 coins
    // back proves that Yes saved before quitting.
    TestGame.ResetStatics();
    TestGame.Data.Load();
    Assert.Equal(30, TestGame.Data.GetCoins());
  }

  [Fact]
  public void SoundOffIsRememberedAndFocusLossSaves()
  {
    TestGame game = new TestGame();
    // The menu's sound toggle is at (-300, -450); the focus loss alone must write the setting,
    // since the game never quits.
    game.Run("tap -300 -450", "focus off");
    TestGame.ResetStatics();
    TestGame.Data.Load();
    Assert.False(TestGame.Data.IsSoundOn());
    // Relaunching on the same data folder, a tap, the tutorial animation and its Continue play a
    // while, and no line starting "sound " may reach Output.
    game = new TestGame(game.data);
    game.Run("tap 0 200", "wait 7.2", "tap 0 -480");
    Assert.DoesNotContain("sound ", game.Output);
  }
}
