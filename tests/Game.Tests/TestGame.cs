// Starts the game through the player's own scene code, as a fresh app with the given data folder,
// and keeps what it prints.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TestGame
{
  public readonly string data;
  readonly StringWriter output = new StringWriter();
  public readonly Scene scene;

  public TestGame(string data = null, string lang = "English")
  {
    this.data = data ?? Path.Combine(Path.GetTempPath(), "gibbets-test-" + Guid.NewGuid().ToString("N"));
    ResetStatics();
    Console.SetOut(output);
    UnityEngine.Random.InitState(7);
    scene = Scene.Build(new[] { "--lang", lang, "--data", this.data, "--screen", "1080x1920" });
    scene.Wait(0.5f);
  }

  /// <summary>The static state a new process would not have.</summary>
  public static void ResetStatics()
  {
    foreach (Type t in new[] { typeof(GameData), typeof(AdsManger), typeof(BillingManager), typeof(NativeShare), typeof(AchievementsManager) })
      t.GetField("g_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    FieldInfo tab = typeof(ShopState).GetField("currentMenuItem", BindingFlags.NonPublic | BindingFlags.Static);
    tab.SetValue(null, Enum.Parse(tab.FieldType, "skins"));
    typeof(SelectChallengeState).GetField("currentScreen", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
  }

  /// <summary>A new start on the same data folder, after the app was closed.</summary>
  public TestGame Restart()
  {
    scene.Run("quit");
    return new TestGame(data);
  }

  public string Output { get { return output.ToString(); } }

  /// <summary>What the game printed since the last call.</summary>
  public string Take()
  {
    string s = output.ToString();
    output.GetStringBuilder().Clear();
    return s;
  }

  public void Run(params string[] commands)
  {
    foreach (string c in commands) scene.Run(c);
  }

  public DNGameState Top { get { return DNStateManager.GetInstance().GetTopState(); } }

  public string States { get { return scene.Show().Split('\n')[0]; } }

  public static GameData Data { get { return GameData.GetInstance(); } }

  /// <summary>Moves the next gift's time into the past, as if its wait had run out.</summary>
  public static void MakeGiftDue()
  {
    object info = typeof(GameData).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Data);
    info.GetType().GetField("nextGiftTime").SetValue(info, DateTime.Now.AddSeconds(-1));
  }

  /// <summary>Every level that Balance hands out from now on is this one.</summary>
  public static void OnlyLevel(string name)
  {
    Levels levels = Levels.GetInstance();
    Level level = levels.hard.First(l => l.name == name);
    foreach (Level[] tier in new[] { levels.super_easy, levels.easy, levels.medium, levels.hard }) Array.Fill(tier, level);
  }

  /// <summary>Leaves the main menu and, on new data, the tutorial's animation.</summary>
  public void Play()
  {
    Run("tap 0 200");
    if (Top is TutorialAnimationState) Run("wait 7.2", "tap 0 -480", "wait 0.6");
  }

  /// <summary>A full-power shot from the bow at the rope of a hangman standing at (250, -100).</summary>
  public void ShootRope()
  {
    Run("drag 0 0 -287 -86", "wait 0.5");
  }
}
