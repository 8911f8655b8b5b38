// Analytics, social, remote settings and ads; the parts other code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ServicesTests
{
  /// <summary>Taps the named button of the top state where `show` places it.</summary>
  static void Tap(TestGame game, string button)
  {
    // Show writes each button as " name at (x, y)"; the regex takes the two signed integers and
    // turns them into a tap, so tests need no fixed positions.
    Match m = Regex.Match(game.scene.Show(), " " + button + @" at \((-?\d+), (-?\d+)\)");
    Assert.True(m.Success, button + " is not on screen");
    game.Run("tap " + m.Groups[1].Value + " " + m.Groups[2].Value);
  }

  /// <summary>Lets the round's hangman die; the results screen comes.</summary>
  static void EndRound(TestGame game)
  {
    // With no shot, 25 s is long enough for the hangman to die.
    game.Run("wait 25");
    Assert.IsType<LoseState>(game.Top);
  }

  /// <summary>The results screen's try button, and the tutorial's Continue if it comes again.</summary>
  static void NextRound(TestGame game)
  {
    Tap(game, "buttonTry");
    game.Run("wait 0.6");
    // These games never mark the tutorial as shown, so it can come again; the 7.2 s wait lets its
    // Continue respond.
    if (game.Top is TutorialAnimationState) game.Run("wait 7.2", "tap 0 -480", "wait 0.6");
  }

  [Fact]
  public void AGameEndAndANewSkinReachFlurryAndSocial()
  {
    TestGame game = new TestGame();
    game.Play();
    game.ShootRope();
    Assert.Contains("text \"1\"", game.scene.Show());
    // 200 coins are enough for the unlock strip, which puts unlockHeroButton on the results
    // screen.
    TestGame.Data.AddCoins(200);
    EndRound(game);
    string end = game.Take();
    Assert.Contains("flurry event event_end_game value=1", end);
    // GameData.OnEndEndlessGame reports the score plus one.
    Assert.Contains("social score 2 on leaderboard_best_score", end);
    Assert.Contains("social achievement achievement_score_10 20", end);

    Tap(game, "unlockHeroButton");
    game.Run("wait 1");
    Assert.IsType<UnlockNewSkinState>(game.Top);
    string unlock = game.Take();
    Assert.Contains("social achievement achievement_skins_5 40", unlock);
    Assert.Contains("social achievement achievement_skins_21 9", unlock);
    Assert.Contains("flurry event event_unlock_skin", unlock);
  }

  [Fact]
  public void RemoteSettingsReachConstants()
  {
    // The Constants fields are static and writable, so their values are kept and restored in
    // finally; otherwise EveryThirdRoundShowsAnInterstitialUntilAdsAreRemoved would see 2 instead
    // of its expected 3.
    int[] before = { Constants.INTERSTITIALS_FREQUENCY, Constants.ROUNDS_BETWEEN_RESURRECTIONS, Constants.SCORE_TO_OFFER_RESURRECTION };
    string file = Path.GetTempFileName();
    // REMOTE_SETTINGS names a file of NAME=value lines; the line starting with # doesn't count,
    // which leaves the reported 3 values.
    File.WriteAllText(file, "# served by the test\nINTERSTITIALS_FREQUENCY=2\nROUNDS_BETWEEN_RESURRECTIONS=5\nSCORE_TO_OFFER_RESURRECTION=20\n");
    Environment.SetEnvironmentVariable("REMOTE_SETTINGS", file);
    try {
      TestGame game = new TestGame();
      Assert.Contains("remote settings updated (3 values)", game.Output);
      Assert.Equal(2, Constants.INTERSTITIALS_FREQUENCY);
      Assert.Equal(5, Constants.ROUNDS_BETWEEN_RESURRECTIONS);
      Assert.Equal(20, Constants.SCORE_TO_OFFER_RESURRECTION);
    } finally {
      Environment.SetEnvironmentVariable("REMOTE_SETTINGS", null);
      File.Delete(file);
      Constants.INTERSTITIALS_FREQUENCY = before[0];
      Constants.ROUNDS_BETWEEN_RESURRECTIONS = before[1];
      Constants.SCORE_TO_OFFER_RESURRECTION = before[2];
    }
  }

  [Fact]
  public void EveryThirdRoundShowsAnInterstitialUntilAdsAreRemoved()
  {
    Assert.Equal(3, Constants.INTERSTITIALS_FREQUENCY);
    TestGame game = new TestGame();
    game.Play();
    List<int> ads = new List<int>();
    for (int round = 1; round <= 6; round++) {
      if (round > 1) NextRound(game);
      EndRound(game);
      // Take empties Output each round, so each match counts only that round's ads: round 3 shows
      // one, and RemoveAds after it stops round 6, the next round due.
      if (Regex.Matches(game.Take(), "ad shown video").Count == 1) ads.Add(round);
      if (round == 3) TestGame.Data.RemoveAds();
    }
    Assert.Equal(new[] { 3 }, ads);

    // After the restart, three more rounds reach a third round with shownCount unchanged, so
    // removing ads carries over into the new game.
    int shown = Advertisement.shownCount;
    game = game.Restart();
    game.Play();
    for (int round = 1; round <= 3; round++) {
      if (round > 1) NextRound(game);
      EndRound(game);
    }
    Assert.Equal(shown, Advertisement.shownCount);
  }

  [Fact]
  public void AJellierWobblesAndEndsAtTheFirstScaleRemovingItself()
  {
    TestGame game = new TestGame();
    GameObject sprite = new GameObject("jelly");
    SpriteRenderer renderer = sprite.AddComponent<SpriteRenderer>();
    sprite.transform.localScale = new Vector3(2, 2, 1);
    Jellier jellier = sprite.AddComponent<Jellier>();
    jellier.Init(renderer, 10, 0.5f);
    game.Top.AddGameObject(jellier);
    // After 0.1 s the x and y scales differ; after one more second both are back at exactly 2, and
    // the Jellier has removed itself while the renderer stays.
    game.Run("wait 0.1");
    Assert.NotEqual(sprite.transform.localScale.x, sprite.transform.localScale.y);
    game.Run("wait 1");
    Assert.Equal(2f, sprite.transform.localScale.x);
    Assert.Equal(2f, sprite.transform.localScale.y);
    Assert.True(sprite.GetComponent<Jellier>() == null);
    Assert.True(renderer != null);
  }

  [Fact]
  public void FitShrinksAWideText()
  {
    Text text = new GameObject("label").AddComponent<Text>();
    DNTextFitter fitter = text.gameObject.AddComponent<DNTextFitter>();
    text.text = new string('w', 50);
    fitter.Fit();
    // Fifty characters fit at scale 1; eighty are shrunk to 1000/1600, or 0.625, on both axes,
    // which keeps the text's proportions.
    Assert.Equal(1f, text.transform.localScale.x);
    text.text = new string('w', 80);
    fitter.Fit();
    Assert.Equal(1000f / 1600f, text.transform.localScale.x, 4);
    Assert.Equal(1000f / 1600f, text.transform.localScale.y, 4);
  }

  static List<SpriteRenderer> Lit(DNStatusPoints points)
  {
    // A point counts as lit when its x scale is above 0.25.
    return points.GetComponentsInChildren<SpriteRenderer>().Where(p => p.transform.localScale.x > 0.25f).ToList();
  }

  [Fact]
  public void TheChallengesScreenLightsThePointOfItsPage()
  {
    TestGame game = new TestGame();
    Tap(game, "buttonChallenges");
    game.Run("wait 1.5");
    DNStatusPoints points = ((SelectChallengeState)game.Top).statusPoints;
    // Two pages give two points; the lit one at x -30 has the page colour, and a 0.2 s flick from
    // right to left moves the light to x 30.
    Assert.Equal(2, points.GetComponentsInChildren<SpriteRenderer>().Length);
    List<SpriteRenderer> lit = Lit(points);
    Assert.Single(lit);
    Assert.Equal(-30f, lit[0].transform.localPosition.x);
    Assert.Equal(Utils.ToUnityColor(0x0AA7CC), lit[0].color);
    game.Run("drag 300 -300 -300 -300 0.2", "wait 1");
    lit = Lit(points);
    Assert.Single(lit);
    Assert.Equal(30f, lit[0].transform.localPosition.x);
  }

  /// <summary>Strings is internal to the game.</summary>
  static void PrintAllStrings(Font font)
  {
    // Strings is looked up by name in the game's assembly, and its static PrintAllStrings is
    // called with the font.
    typeof(DNStringManager).Assembly.GetType("Strings").GetMethod("PrintAllStrings").Invoke(null, new object[] { font });
  }

  [Fact]
  public void PrintAllStringsWarnsForEachCharacterTheFontLacks()
  {
    TextWriter console = Console.Out;
    // Console output is captured so the log and warning lines can be counted; the old writer is
    // restored in finally.
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    try {
      PrintAllStrings(new Font("empty"));
      string[] lines = output.ToString().Split('\n');
      // The last log line carries every character the strings use; with an empty font, each of
      // them gets exactly one warning.
      string all = lines.Last(l => l.StartsWith("log: ")).Substring(5);
      Assert.Equal(all.Length, lines.Count(l => l.StartsWith("warning: has no character: ")));
      Assert.Contains("Ж", all);

      output.GetStringBuilder().Clear();
      Font font = new Font("most");
      // The font has every character except Ж and the no-break space, so exactly those two are
      // reported.
      font.characterInfo = all.Where(c => c != 'Ж' && c != '\u00A0').Select(c => new CharacterInfo { index = c }).ToArray();
      PrintAllStrings(font);
      string[] warnings = output.ToString().Split('\n').Where(l => l.StartsWith("warning:")).ToArray();
      Assert.Equal(2, warnings.Length);
      Assert.Contains("warning: has no character: Ж", warnings);
      Assert.Contains("warning: has no character: \u00A0", warnings);
    } finally {
      Console.SetOut(console);
    }
  }

  [Fact]
  public void PlayingAChallengeFadesInThenChangesToThePlayState()
  {
    TestGame game = new TestGame();
    Tap(game, "buttonChallenges");
    game.Run("wait 1.5", "tap -255 385", "wait 1");
    Tap(game, "buttonPlay");
    // Play first pushes a fade state; 0.3 s in, its white sprite is part-way faded, and 0.6 s
    // later the stack holds PlayState alone and the sprite is destroyed.
    Assert.IsType<ShadeInNoShadeOutState>(game.Top);
    game.Run("wait 0.3");
    SpriteRenderer white = game.Top.GetRoot().GetComponentInChildren<SpriteRenderer>();
    Assert.InRange(white.color.a, 0.05f, 0.95f);
    game.Take();
    game.Run("wait 0.6");
    Assert.Equal("states: PlayState", game.States);
    Assert.True(white == null);
    string changed = game.Take();
    Assert.Contains("pop ShadeInNoShadeOutState", changed);
    Assert.Contains("pop MainMenuState", changed);
    Assert.Contains("push PlayState", changed);
  }

  [Fact]
  public void ShuffleReordersAndKeepsEveryItem()
  {
    // A fixed seed makes the shuffle repeatable; the twenty items end in a new order but sort back
    // to the same set, and a one-item list is left as it was.
    UnityEngine.Random.InitState(7);
    List<int> items = Enumerable.Range(0, 20).ToList();
    items.Shuffle();
    Assert.NotEqual(Enumerable.Range(0, 20), items);
    Assert.Equal(Enumerable.Range(0, 20), items.OrderBy(i => i));
    List<int> one = new List<int> { 5 };
    one.Shuffle();
    Assert.Equal(new[] { 5 }, one);
  }
}
