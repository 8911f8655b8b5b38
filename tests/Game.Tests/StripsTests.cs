// The strips of the results screen (coins to go, video, gift and its timer, unlock
// a skin), the unlock screen, the rate dialog and sharing a new best or a new skin.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StripsTests
{
  // The strips' buttons, in the slots that MessageResolver fills first, and the try button.
  const string Slot0 = "tap 300 -30", Try = "tap 0 -450";

  static GameData Data { get { return TestGame.Data; } }

  /// <summary>A new game with the given coins, played and lost, its strips slid in.</summary>
  static TestGame Lose(int coins = 0)
  {
    TestGame game = new TestGame();
    // The share fields are static, so they are cleared first, and checks see only this test's
    // share.
    AndroidJavaObject.lastShareText = AndroidJavaObject.lastShareFile = null;
    Data.AddCoins(coins);
    game.Play();
    // Twenty-two seconds without a shot let the hangman die and open LoseState.
    game.Run("wait 22");
    Assert.Equal("states: PlayState > LoseState", game.States);
    return game;
  }

  static string Screen(TestGame game) { return game.scene.Show(); }

  /// <summary>The last share carried a PNG written in the game's data folder.</summary>
  static void AssertSharedPng(TestGame game)
  {
    string file = AndroidJavaObject.lastShareFile;
    // Both paths are made full before comparing, so the PNG must sit directly in the game's data
    // folder.
    Assert.Equal(Path.GetFullPath(game.data), Path.GetFullPath(Path.GetDirectoryName(file)));
    Assert.Equal("image/png", AndroidJavaObject.lastShareType);
    // The file must begin with the four bytes 0x89, 'P', 'N', 'G', the start of the PNG signature.
    Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
  }

  [Fact]
  public void AfterALostGameTheToGoStripCountsAndTheVideoStripPays25()
  {
    TestGame game = Lose();
    string screen = Screen(game);
    // The to-go strip shows coins over 200, the video button fills slot 0, and a score of 0 brings
    // no share button.
    Assert.Contains("text \"0/200\" at (300, 145)", screen);
    Assert.Contains("adsButton at (300, -30)", screen);
    Assert.DoesNotContain("buttonShare", screen);
    game.Run(Slot0, "wait 1");
    Assert.Contains("ad shown rewardedVideo", game.Output);
    // The rewarded video pays 25 coins: the panel and the strip both show 25, and the video button
    // is gone.
    Assert.Equal(25, Data.GetCoins());
    screen = Screen(game);
    Assert.Contains("text \"25\" at (370, 560)", screen);
    Assert.Contains("text \"25/200\" at (300, 145)", screen);
    Assert.DoesNotContain("adsButton", screen);
  }

  [Fact]
  public void AVideoThatBringsTheCoinsTo200SwapsTheToGoStripForTheUnlockStrip()
  {
    // The video brings 175 coins to 200, the unlock price, so the strip is swapped for the unlock
    // button in the same slot.
    TestGame game = Lose(175);
    Assert.Contains("text \"175/200\"", Screen(game));
    game.Run(Slot0, "wait 1.5");
    string screen = Screen(game);
    Assert.DoesNotContain("/200", screen);
    Assert.Contains("unlockHeroButton at (300, -30)", screen);
  }

  [Fact]
  public void ADueGiftIsRecordedAsShownThenGivesItsValueOnceAndTheTimerStripFollows()
  {
    TestGame game = new TestGame();
    // Two endless games and MakeGiftDue make the gift due before the round; NeedShowGift is
    // already false once the strip is on screen.
    Data.OnEndEndlessGame(0, 0);
    Data.OnEndEndlessGame(0, 0);
    TestGame.MakeGiftDue();
    game.Play();
    game.Run("wait 22");
    Assert.Contains("giftButton at (300, -30)", Screen(game));
    Assert.False(Data.NeedShowGift());
    // Two taps on the gift pay 200 only once; the timer strip then reads 0:04 or 0:05, and 200
    // coins bring the unlock strip.
    game.Run(Slot0, Slot0, "wait 1.5");
    Assert.Equal(200, Data.GetCoins());
    Assert.Equal(1, Data.GetGiftsTaken());
    Assert.Contains("sound coin", game.Output);
    string screen = Screen(game);
    Assert.DoesNotContain("giftButton", screen);
    Assert.DoesNotContain("/200", screen);
    Assert.Matches("text \"0:0[45]:\\d\\d\" at \\(300, -205\\)", screen);
    Assert.Contains("unlockHeroButton at (300, -30)", screen);
  }

  [Fact]
  public void TheUnlockStripOpensTheUnlockScreenWhichTakes200CoinsSetsTheSkinAndShares()
  {
    // With 250 coins the unlock strip comes at once; unlocking leaves 50 and makes a new skin,
    // other than 0, current.
    TestGame game = Lose(250);
    Assert.DoesNotContain("/200", Screen(game));
    game.Run(Slot0, "wait 1.5");
    Assert.Equal("states: PlayState > UnlockNewSkinState", game.States);
    Assert.Equal(50, Data.GetCoins());
    int skin = Data.GetCurrentSkinID();
    Assert.NotEqual(0, skin);
    Assert.True(Data.IsSkinUnlocked(skin));
    // The tap at (-160, -330) shares the new skin with a PNG, and (160, -330) leaves for the menu.
    game.Run("tap -160 -330", "wait 0.1");
    Assert.Equal("I just unlocked a new skin in #Gibbets!", AndroidJavaObject.lastShareText);
    AssertSharedPng(game);
    game.Run("tap 160 -330", "wait 1.5");
    Assert.Equal("states: PlayState > MainMenuState", game.States);
  }

  [Fact]
  public void TheRateDialogOpensAfterTheTwentiethGameAndYesOpensTheStore()
  {
    TestGame game = new TestGame();
    // With 19 games already counted, this lost round is the twentieth, so RateState opens over
    // LoseState.
    for (int i = 0; i < 19; i++) Data.OnEndChallengeGame(false);
    game.Play();
    game.Run("wait 22");
    Assert.Equal("states: PlayState > LoseState > RateState", game.States);
    // Yes at (-170, -120) opens the store's market URL and closes the dialog; as a click, it stops
    // all later asks.
    game.Run("tap -170 -120", "wait 1");
    Assert.Contains("open url market://details?id=com.talrinix.game.free.gibbets3", game.Output);
    Assert.Equal("states: PlayState > LoseState", game.States);
    for (int i = 0; i < 30; i++) Data.OnEndChallengeGame(false);
    Assert.False(Data.NeedShowRate());
  }

  [Fact]
  public void ANewBestAboveANonZeroBestIsSharedWithAPng()
  {
    // The first round scores 1 against a best of 0, so no share button shows; the next round's two
    // rescues raise the best above 1 and bring the share button at (-350, -450).
    TestGame game = new TestGame();
    AndroidJavaObject.lastShareText = AndroidJavaObject.lastShareFile = null;
    game.Play();
    game.ShootRope();
    game.Run("wait 25");
    Assert.Equal(1, Data.GetBestScore());
    Assert.DoesNotContain("buttonShare", Screen(game));
    game.Run(Try, "wait 1");
    game.ShootRope();
    game.Run("wait 4");
    game.ShootRope();
    game.Run("wait 25");
    int best = Data.GetBestScore();
    Assert.True(best > 1);
    Assert.Contains("buttonShare at (-350, -450)", Screen(game));
    game.Run("tap -350 -450", "wait 0.1");
    Assert.Equal("I earned " + best + " points in #Gibbets!", AndroidJavaObject.lastShareText);
    AssertSharedPng(game);
  }
}
