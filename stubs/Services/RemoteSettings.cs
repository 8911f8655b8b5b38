// Stand-in for Unity Remote Settings (UnityEngine.RemoteSettings): values come from the file
// named by the REMOTE_SETTINGS environment variable (lines KEY=123, # comments). The engine's
// frame loop calls Poll; the first poll with a subscriber loads the file and raises Updated once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
  public static class RemoteSettings
  {
    public delegate void UpdatedEventHandler();

    public static event UpdatedEventHandler Updated;

    private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
    private static bool updated;

    public static int GetInt(string key, int defaultValue)
    {
      int value;
      return values.TryGetValue(key, out value) ? value : defaultValue;
    }

    // Called by the engine's frame loop every frame.
    // A restart of the app: no values fetched yet, nobody listening.
    internal static void Reset()
    {
      updated = false;
      values.Clear();
      Updated = null;
    }

    public static void Poll()
    {
      if (updated || Updated == null) return;
      updated = true;
      Load();
      System.Console.WriteLine("remote settings updated (" + values.Count + " values)");
      Updated();
    }

    private static void Load()
    {
      string path = Environment.GetEnvironmentVariable("REMOTE_SETTINGS");
      if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
      foreach (string raw in File.ReadAllLines(path))
      {
        string line = raw.Trim();
        if (line.Length == 0 || line.StartsWith("#")) continue;
        int eq = line.IndexOf('=');
        if (eq < 0) continue;
        int value;
        if (int.TryParse(line.Substring(eq + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
        {
          values[line.Substring(0, eq).Trim()] = value;
        }
      }
    }
  }
}
