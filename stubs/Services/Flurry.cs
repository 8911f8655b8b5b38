// Stand-in for the Flurry Analytics plug-in (namespace KHD): a lazily created singleton holder
// and an analytics object that prints sessions and events instead of sending them.
using System.Collections.Generic;
using System.Text;

namespace KHD
{
  public class SingletonCrossSceneAutoCreate<T> where T : class, new()
  {
    private static T instance;

    public static T Instance
    {
      get
      {
        if (instance == null) instance = new T();
        return instance;
      }
    }
  }

  public class FlurryAnalytics
  {
    public void StartSession(string iosKey, string androidKey, bool sendErrorsToFlurry)
    {
      System.Console.WriteLine("flurry session started");
    }

    public void LogEvent(string name)
    {
      System.Console.WriteLine("flurry event " + name);
    }

    public void LogEventWithParameters(string name, Dictionary<string, string> parameters)
    {
      StringBuilder sb = new StringBuilder("flurry event " + name);
      foreach (KeyValuePair<string, string> kv in parameters)
      {
        sb.Append(' ').Append(kv.Key).Append('=').Append(kv.Value);
      }
      System.Console.WriteLine(sb.ToString());
    }
  }
}
