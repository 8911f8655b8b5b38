// Stand-in for Unity's runtime services: Time, Input (set by the player each frame), Screen,
// Application, Debug (to the console).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public static class Time
  {
    public static float deltaTime { get; private set; }
    public static float time { get; private set; }
    public static float fixedDeltaTime = 0.02f;
    public static float timeScale = 1;
    public static int frameCount { get; private set; }
    internal static void Reset() { deltaTime = 0; time = 0; frameCount = 0; timeScale = 1; }
    internal static void Advance(float dt) { deltaTime = dt; time += dt; frameCount++; }
  }

  public struct Touch
  {
    public Vector2 position;
  }

  public static class Input
  {
    static Vector3 mouse, lastMouse;
    static bool held, down, up;
    static HashSet<string> keysDown = new HashSet<string>(), keysUp = new HashSet<string>();

    internal static void Reset() { held = down = up = false; keysDown.Clear(); keysUp.Clear(); }

    /// <summary>The player's pointer for this frame, in screen pixels.</summary>
    public static void SetMouse(Vector3 pixels, bool pressed) {
      mouse = pixels;
      if (pressed && !held) down = true;
      if (!pressed && held) up = true;
      held = pressed;
    }
    public static void PressKey(string key) { keysDown.Add(key.ToLowerInvariant()); }
    public static void ReleaseKey(string key) { keysUp.Add(key.ToLowerInvariant()); }

    internal static void EndFrame() {
      down = up = false;
      keysDown.Clear();
      keysUp.Clear();
      lastMouse = mouse;
    }

    public static Vector3 mousePosition { get { return mouse; } }
    public static int touchCount { get { return 0; } }
    public static Touch GetTouch(int i) { Touch t = new Touch(); t.position = mouse; return t; }
    public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
    public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
    public static bool GetMouseButton(int button) { return button == 0 && held; }
    public static float GetAxis(string axis) {
      if (axis == "Mouse X") return (mouse.x - lastMouse.x) * 0.1f;
      if (axis == "Mouse Y") return (mouse.y - lastMouse.y) * 0.1f;
      return 0;
    }
    public static bool GetKeyDown(string key) { return keysDown.Contains(key); }
    public static bool GetKeyUp(string key) { return keysUp.Contains(key); }
    public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key.ToString().ToLowerInvariant()); }
    public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key.ToString().ToLowerInvariant()); }
  }

  public static class Screen
  {
    public static int width { get; private set; } = 1080;
    public static int height { get; private set; } = 1920;
    public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
  }

  public static class Application
  {
    public static string persistentDataPath { get; set; } = System.IO.Path.GetTempPath();
    public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
    public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
    public static int targetFrameRate;
    /// <summary>Set once the game asked to quit; the player then ends.</summary>
    public static bool quitRequested { get; set; }

    public static void Quit() {
      quitRequested = true;
      Console.WriteLine("quit");
    }
    public static void OpenURL(string url) { Console.WriteLine("open url " + url); }
  }

  public static class Debug
  {
    public static void Log(object message) { Console.WriteLine("log: " + message); }
    public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
    public static void LogError(object message) { Console.WriteLine("error: " + message); }
  }
}
