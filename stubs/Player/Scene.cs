// The start: plays the engine's part for the game. It builds the root objects the main scene would
// hold, runs frames of simulated time and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
  public const float FRAME = 1f / 60f;
  List<Transform> shownStates = new List<Transform>();

  /// <summary>
  /// Options: --lang NAME, --screen WxH, --data DIR (a new temporary folder when absent), --seed N
  /// (repeatable randomness).
  /// </summary>
  public static Scene Build(string[] args)
  {
    Engine.Reset();
    Application.quitRequested = false;
    // Stays English unless --lang is given, while Unity reports the device's language.
    Application.systemLanguage = SystemLanguage.English;
    string data = null;
    for (int i = 0; i + 1 < args.Length; i += 2) {
      if (args[i] == "--lang") Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[i + 1], true);
      else if (args[i] == "--screen") {
        string[] wh = args[i + 1].Split('x');
        Screen.SetResolution(int.Parse(wh[0]), int.Parse(wh[1]), true);
      }
      else if (args[i] == "--data") data = args[i + 1];
      else if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
    }
    if (data == null) data = Path.Combine(Path.GetTempPath(), "gibbets-" + Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(data);
    Application.persistentDataPath = data;

    Camera("Main Camera", "MainCamera");
    Camera("Objects Camera", "objects_camera");
    Camera("Background Camera", "background_camera");
    new GameObject("SoundManager").AddComponent<DNSoundManager>();

    SpawnPool objects = new GameObject("ObjectsPool").AddComponent<SpawnPool>();
    objects.CreatePrefabPool(new PrefabPool(((GameObject)Resources.Load("pool/challenge_button")).transform));

    SpawnPool audio = new GameObject("AudioPool").AddComponent<SpawnPool>();
    Type sounds = typeof(DNStateManager).Assembly.GetType("Sounds");
    foreach (FieldInfo f in sounds.GetFields(BindingFlags.Public | BindingFlags.Static)) {
      GameObject prefab = new GameObject((string)f.GetValue(null));
      prefab.SetActive(false);
      prefab.transform.SetParent(audio.transform);
      prefab.AddComponent<AudioSource>().clip = new AudioClip(prefab.name);
      audio.CreatePrefabPool(new PrefabPool(prefab.transform));
    }

    GameObject levels = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("levels"));
    levels.name = "Levels";

    DNStateManager manager = new GameObject("DNStateManager").AddComponent<DNStateManager>();
    manager.mainFont = Resources.Load<Font>("font");
    return new Scene();
  }

  static void Camera(string name, string tag)
  {
    GameObject go = new GameObject(name);
    go.tag = tag;
    go.transform.position = new Vector3(0, 0, -10);
    go.AddComponent<Camera>();
  }

  public bool Quit { get { return Application.quitRequested; } }

  public void Frame()
  {
    // Every frame advances exactly 1/60 second of simulated time, unlike Unity, where frame time
    // follows the real clock.
    Engine.Frame(FRAME);
    GameObject all = GameObject.Find("all_states");
    List<Transform> now = new List<Transform>();
    if (all) foreach (Transform t in all.transform) if (t) now.Add(t);
    int same = 0;
    while (same < now.Count && same < shownStates.Count && now[same] == shownStates[same]) same++;
    for (int i = shownStates.Count - 1; i >= same; i--) Console.WriteLine("pop " + shownStates[i].name);
    for (int i = same; i < now.Count; i++) Console.WriteLine("push " + now[i].name);
    shownStates = now;
  }

  public void Wait(float seconds)
  {
    for (int i = 0, n = (int)Math.Round(seconds / FRAME); i < n && !Quit; i++) Frame();
  }

  /// <summary>World units as the game uses them, to screen pixels.</summary>
  static Vector3 Pixels(float x, float y)
  {
    return new Vector3((x + 500f) * Screen.width / 1000f, (y + Constants.SCREEN_HEIGHT / 2f) * Screen.height / Constants.SCREEN_HEIGHT, 0);
  }

  public void Pointer(float x, float y, bool pressed)
  {
    Input.SetMouse(Pixels(x, y), pressed);
    Frame();
  }

  public void Tap(float x, float y)
  {
    Pointer(x, y, true);
    Pointer(x, y, false);
  }

  public void Drag(float x1, float y1, float x2, float y2, float seconds)
  {
    Pointer(x1, y1, true);
    int n = Math.Max(2, (int)Math.Round(seconds / FRAME));
    for (int i = 1; i <= n; i++) Pointer(x1 + (x2 - x1) * i / n, y1 + (y2 - y1) * i / n, true);
    Pointer(x2, y2, false);
  }

  /// <summary>Runs one typed command; false once the player should end.</summary>
  public bool Run(string line)
  {
    string[] p = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
    if (p.Length == 0 || p[0].StartsWith("#")) return !Quit;
    float F(int i) { return float.Parse(p[i], CultureInfo.InvariantCulture); }
    switch (p[0]) {
      case "wait": Wait(F(1)); break;
      case "tap": Tap(F(1), F(2)); break;
      case "down": Pointer(F(1), F(2), true); break;
      case "move": Pointer(F(1), F(2), true); break;
      case "up": Pointer(F(1), F(2), false); break;
      case "drag": Drag(F(1), F(2), F(3), F(4), p.Length > 5 ? F(5) : 0.3f); break;
      case "key": Input.PressKey(p[1]); Frame(); break;
      case "keyup": Input.ReleaseKey(p[1]); Frame(); break;
      case "focus": Engine.Broadcast("OnApplicationFocus", p[1] == "on"); Frame(); break;
      case "show": Console.Write(Show()); break;
      case "quit":
        Engine.Broadcast("OnApplicationFocus", false);
        return false;
      default: Console.WriteLine("unknown command: " + line); break;
    }
    return !Quit;
  }

  /// <summary>
  /// The state stack, then each active gui object and Text of the top state with its world position.
  /// </summary>
  public string Show()
  {
    StringWriter w = new StringWriter();
    DNStateManager manager = DNStateManager.GetInstance();
    w.WriteLine("states: " + string.Join(" > ", shownStates.Select(t => t.name)));
    DNGameState top = manager.GetTopState();
    if (top) {
      foreach (Component c in top.GetRoot().GetComponentsInChildren<Component>()) {
        if (c is DNGuiObject && ((DNGuiObject)c).isActiveAndEnabled) w.WriteLine("  " + c.GetType().Name + " " + c.name + " at " + Pos(c.transform.position));
        if (c is Text && ((Text)c).isActiveAndEnabled) w.WriteLine("  text \"" + ((Text)c).text + "\" at " + Pos(c.transform.position));
      }
    }
    return w.ToString();
  }

  static string Pos(Vector3 p)
  {
    return "(" + Math.Round(p.x) + ", " + Math.Round(p.y) + ")";
  }
}
