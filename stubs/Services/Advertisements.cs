// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): once initialized an ad is
// always ready, and Show prints the placement and reports the ad as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
  public enum ShowResult { Failed, Skipped, Finished }

  public class ShowOptions
  {
    public Action<ShowResult> resultCallback;
  }

  public static class Advertisement
  {
    // Number of ads shown, so tests can count them.
    public static int shownCount;

    private static bool initialized;

    public static void Initialize(string gameId, bool testMode = false)
    {
      initialized = true;
    }

    public static bool isInitialized { get { return initialized; } }

    public static bool IsReady(string placementId = null)
    {
      return initialized;
    }

    public static void Show(string placementId, ShowOptions options)
    {
      shownCount++;
      System.Console.WriteLine("ad shown " + placementId);
      if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
    }
  }
}
