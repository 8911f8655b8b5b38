// Stand-in for Unity's Social API (UnityEngine.Social with UnityEngine.SocialPlatforms.ILocalUser):
// the local user signs in at once, and scores and achievement progress are printed and accepted.
using System;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
  public interface ILocalUser
  {
    void Authenticate(Action<bool> callback);
    bool authenticated { get; }
  }
}

namespace UnityEngine
{
  public static class Social
  {
    private static readonly LocalUser user = new LocalUser();

    public static ILocalUser localUser { get { return user; } }

    /// <summary>
    /// The callback gets true at once, unlike Unity, where the active social platform reports
    /// success or failure, often later.
    /// </summary>
    public static void ReportScore(long score, string board, Action<bool> callback)
    {
      System.Console.WriteLine("social score " + score.ToString(CultureInfo.InvariantCulture) + " on " + board);
      if (callback != null) callback(true);
    }

    public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
    {
      System.Console.WriteLine("social achievement " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture));
      if (callback != null) callback(true);
    }

    private class LocalUser : ILocalUser
    {
      private bool signedIn;

      public bool authenticated { get { return signedIn; } }

      public void Authenticate(Action<bool> callback)
      {
        signedIn = true;
        System.Console.WriteLine("social signed in");
        if (callback != null) callback(true);
      }
    }
  }
}
