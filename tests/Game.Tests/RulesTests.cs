// The rules that need no scene: GameData, strings, message counters, timers, level tiers.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RulesTests
{
  /// <summary>
  /// Each call first drops the previous singleton, then gives GameData a new folder named by a
  /// GUID, so no two tests share a save file.
  /// </summary>
  static GameData NewData()
  {
    TestGame.ResetStatics();
    Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gibbets-rules-" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(Application.persistentDataPath);
    GameData.GetInstance().Load();
    return GameData.GetInstance();
  }

  [Fact]
  public void UpgradesCostTheirPriceAndStopAtTheFourthLevel()
  {
    GameData data = NewData();
    Assert.Equal(200, data.GetNextArmorUpgradePrice());
    Assert.False(data.HasUpgradeToUnlock());
    // The four armor prices add up to 3100, since the coins end at 0; a price of -1 means no level
    // is left, and a negative AddCoins stops the coins at 0.
    data.AddCoins(3100);
    Assert.True(data.HasUpgradeToUnlock());
    for (int i = 0; i < 4; i++) data.BuyArmorUpgrade();
    Assert.Equal(4, data.GetArmorUpgradeLevel());
    Assert.Equal(0, data.GetCoins());
    Assert.Equal(-1, data.GetNextArmorUpgradePrice());
    Assert.Equal(0.76f, data.GetArmorCoeff());
    data.AddCoins(-50);
    Assert.Equal(0, data.GetCoins());
  }

  [Fact]
  public void GiftsComeAfterTwoGamesAndThenWait()
  {
    GameData data = NewData();
    Assert.Equal(200, data.GetGiftValue());
    // Two endless games alone don't make the gift due until MakeGiftDue; the first gift starts a
    // timer of about 5 minutes and the second one of about 30, after which a gift is worth 80 or
    // 100 instead of 200.
    data.OnEndEndlessGame(1, 0);
    data.OnEndEndlessGame(1, 0);
    Assert.False(data.NeedShowGift());
    TestGame.MakeGiftDue();
    Assert.True(data.NeedShowGift());
    data.OnShowGift();
    Assert.False(data.NeedShowGift());
    data.OnGiveGift();
    Assert.InRange(data.GetGiftTime().TotalMinutes, 4.9, 5.0);
    data.OnGiveGift();
    Assert.InRange(data.GetGiftTime().TotalMinutes, 29.9, 30.0);
    int value = data.GetGiftValue();
    Assert.True(value == 80 || value == 100);
  }

  [Fact]
  public void RateIsAskedAfterTwentyGamesUntilClicked()
  {
    GameData data = NewData();
    // Nineteen challenge games plus one endless game make twenty, whatever the results; OnShowRate
    // hides the dialog, and after OnRateClick even 40 more games don't ask again.
    for (int i = 0; i < 19; i++) data.OnEndChallengeGame(true);
    Assert.False(data.NeedShowRate());
    data.OnEndEndlessGame(3, 1);
    Assert.True(data.NeedShowRate());
    data.OnShowRate();
    Assert.False(data.NeedShowRate());
    data.OnRateClick();
    for (int i = 0; i < 40; i++) data.OnEndChallengeGame(false);
    Assert.False(data.NeedShowRate());
  }

  [Fact]
  public void AChallengeIsLockedUntilAllBeforeItAreCompleted()
  {
    GameData data = NewData();
    Assert.False(data.IsChallengeLocked(0));
    Assert.True(data.IsChallengeLocked(1));
    data.CompleteChallenge(0);
    // Completing the same challenge twice still counts as one.
    data.CompleteChallenge(0);
    Assert.Equal(1, data.GetChallengesCompleted());
    Assert.False(data.IsChallengeLocked(1));
    Assert.True(data.IsChallengeLocked(2));
  }

  [Fact]
  public void SavedDataLoadsBack()
  {
    GameData data = NewData();
    data.AddCoins(700);
    // The first aim level costs 200 coins, so 700 becomes the 500 checked after reload; Save,
    // ResetStatics and Load then read the same folder back.
    data.BuyAimUpgrade();
    data.UnlockNewSkin(5);
    data.SetSound(false);
    data.Save();
    TestGame.ResetStatics();
    GameData.GetInstance().Load();
    data = GameData.GetInstance();
    Assert.Equal(500, data.GetCoins());
    Assert.Equal(1, data.GetAimUpgradeLevel());
    Assert.True(data.IsSkinUnlocked(5));
    Assert.False(data.IsSoundOn());
  }

  [Fact]
  public void UnknownAndEmptyKeysShowOnScreen()
  {
    Assert.Equal("[NO_SUCH_KEY]", DNStringManager.GetInstance().GetString("NO_SUCH_KEY"));
    // An unknown key comes back in brackets, and an empty key gives a single space.
    Assert.Equal(" ", DNStringManager.GetInstance().GetString(""));
  }

  /// <summary>
  /// Makes the protected CounterReached readable; NeedShow returns false, so only the counters
  /// decide.
  /// </summary>
  class CountedMessage : MessageBase
  {
    public CountedMessage(int counter, int next) { SetCounters(counter, next); }
    public override bool NeedShow() { return false; }
    public bool Reached { get { return CounterReached(); } }
  }

  [Fact]
  public void AMessageWaitsItsCountOfRounds()
  {
    // With (2, 3), two finished rounds reach the count, but after OnShowMessage one round is not
    // enough; with (5, 0), the count is reached before any round.
    CountedMessage m = new CountedMessage(2, 3);
    m.OnGamePlayFinished();
    Assert.False(m.Reached);
    m.OnGamePlayFinished();
    Assert.True(m.Reached);
    m.OnShowMessage();
    m.OnGamePlayFinished();
    Assert.False(m.Reached);
    Assert.True(new CountedMessage(5, 0).Reached);
  }

  [Fact]
  public void TimersFireTheirCountThenDie()
  {
    int fired = 0;
    // Period 0.5 s, count 2: three steps of 0.3 s make 0.9 s and one firing, and three more make
    // 1.8 s and a second firing, after which the timer is dead.
    DNTimer once = new DNTimer(() => fired++, 0.5f, 2);
    for (int i = 0; i < 3; i++) once.UpdateLogic(0.3f);
    Assert.Equal(1, fired);
    Assert.False(once.IsDead());
    for (int i = 0; i < 3; i++) once.UpdateLogic(0.3f);
    Assert.Equal(2, fired);
    Assert.True(once.IsDead());
    DNTimer forever = new DNTimer(() => fired++, 0.1f, -1);
    // Count -1 never dies; ten steps of 0.2 s at a 0.1 s period add only 10 firings, 2 to 12, so a
    // timer fires at most once per UpdateLogic.
    for (int i = 0; i < 10; i++) forever.UpdateLogic(0.2f);
    Assert.Equal(12, fired);
    Assert.False(forever.IsDead());
  }

  [Fact]
  public void LevelTiersFollowTheRound()
  {
    // CalcTierByRound is private and static, so it is reached through reflection; rounds 1 to 3
    // give tier 1, rounds 4 to 7 tier 2, and rounds from 8 are checked twenty times to fall in
    // tier 2 or 3.
    MethodInfo tier = typeof(Balance).GetMethod("CalcTierByRound", BindingFlags.NonPublic | BindingFlags.Static);
    Func<int, int> at = r => (int)tier.Invoke(null, new object[] { r });
    Assert.Equal(0, at(0));
    Assert.Equal(1, at(1));
    Assert.Equal(1, at(3));
    Assert.Equal(2, at(4));
    Assert.Equal(2, at(7));
    for (int i = 0; i < 20; i++) Assert.InRange(at(8 + i), 2, 3);
  }
}
