// Stand-in for the DOTween plug-in (DG.Tweening): the tween calls the game makes, advanced each
// frame by real interpolation with the named eases, delays, OnStart/OnComplete, DOKill and
// DOComplete. Start values are taken when a tween starts, after its delay, as DOTween does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
  /// <summary>
  /// Only these eases exist here; DOTween also has Back, Elastic, Bounce, Flash and others.
  /// </summary>
  public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InCirc, OutCirc, InOutCirc }
  public enum RotateMode { Fast, FastBeyond360 }

  public class Tween
  {
    internal object target;
    internal float duration, delay, elapsed;
    internal Ease ease = Ease.OutQuad;
    internal Action begin;
    internal Action<float> apply;
    internal Action onStart, onComplete;
    internal bool started, killed;

    internal void Start() {
      started = true;
      if (begin != null) begin();
      if (onStart != null) onStart();
    }

    /// <summary>Moves to the end at once, then finishes.</summary>
    internal void Complete() {
      if (killed) return;
      if (!started) Start();
      killed = true;
      apply(1);
      if (onComplete != null) onComplete();
    }

    internal static float Eased(Ease e, float t) {
      switch (e) {
        case Ease.Linear: return t;
        case Ease.InSine: return 1 - Mathf.Cos(t * Mathf.PI / 2);
        case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2);
        case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1) / 2;
        case Ease.InQuad: return t * t;
        case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - Mathf.Pow(-2 * t + 2, 2) / 2;
        case Ease.InCubic: return t * t * t;
        case Ease.OutCubic: return 1 - Mathf.Pow(1 - t, 3);
        case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - Mathf.Pow(-2 * t + 2, 3) / 2;
        case Ease.InQuart: return Mathf.Pow(t, 4);
        case Ease.OutQuart: return 1 - Mathf.Pow(1 - t, 4);
        case Ease.InOutQuart: return t < 0.5f ? 8 * Mathf.Pow(t, 4) : 1 - Mathf.Pow(-2 * t + 2, 4) / 2;
        case Ease.InQuint: return Mathf.Pow(t, 5);
        case Ease.OutQuint: return 1 - Mathf.Pow(1 - t, 5);
        case Ease.InOutQuint: return t < 0.5f ? 16 * Mathf.Pow(t, 5) : 1 - Mathf.Pow(-2 * t + 2, 5) / 2;
        case Ease.InCirc: return 1 - Mathf.Sqrt(1 - t * t);
        case Ease.OutCirc: return Mathf.Sqrt(1 - Mathf.Pow(t - 1, 2));
        case Ease.InOutCirc: return t < 0.5f ? (1 - Mathf.Sqrt(1 - 4 * t * t)) / 2 : (Mathf.Sqrt(1 - Mathf.Pow(-2 * t + 2, 2)) + 1) / 2;
        default: return 1 - (1 - t) * (1 - t);
      }
    }
  }

  public class Tweener : Tween
  {
  }

  public static class DOTween
  {
    static List<Tween> tweens = new List<Tween>();

    /// <summary>
    /// Does nothing here, while DOTween's Init sets up its engine and returns settings for
    /// chaining.
    /// </summary>
    public static void Init() { }

    /// <summary>
    /// Drops every tween without marking it killed or calling any callback. DOTween's KillAll also
    /// takes a complete flag and returns how many tweens it killed.
    /// </summary>
    public static void KillAll() { tweens.Clear(); }

    internal static bool Alive(object target) {
      UnityEngine.Object o = target as UnityEngine.Object;
      return ReferenceEquals(o, null) || o;
    }

    internal static Tweener Add(object target, float duration, Action begin, Action<float> apply) {
      Tweener t = new Tweener();
      t.target = target;
      t.duration = duration;
      t.begin = begin;
      t.apply = apply;
      tweens.Add(t);
      return t;
    }

    internal static void Step(float dt) {
      foreach (Tween t in tweens.ToArray()) {
        if (t.killed) continue;
        if (!Alive(t.target)) { t.killed = true; continue; }
        t.elapsed += dt;
        if (t.elapsed < t.delay) continue;
        if (!t.started) t.Start();
        float p = t.duration <= 0 ? 1 : Math.Min(1, (t.elapsed - t.delay) / t.duration);
        t.apply(Tween.Eased(t.ease, p));
        if (p >= 1 && !t.killed) {
          t.killed = true;
          if (t.onComplete != null) t.onComplete();
        }
      }
      tweens.RemoveAll(x => x.killed);
    }

    internal static int Kill(object target, bool complete) {
      int n = 0;
      foreach (Tween t in tweens.ToArray()) {
        if (t.killed || !ReferenceEquals(t.target, target)) continue;
        n++;
        if (complete) t.Complete();
        t.killed = true;
      }
      return n;
    }
  }

  public static class TweenSettingsExtensions
  {
    public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
    public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
    public static T OnStart<T>(this T t, Action action) where T : Tween { t.onStart = action; return t; }
    public static T OnComplete<T>(this T t, Action action) where T : Tween { t.onComplete = action; return t; }
  }

  public static class ShortcutExtensions
  {
    public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
    public static int DOComplete(this Component target) { return DOTween.Kill(target, true); }

    static Tweener Move(Transform t, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end) {
      Vector3 from = Vector3.zero, to = Vector3.zero;
      return DOTween.Add(t, duration, () => { from = get(); to = end(from); }, p => set(Vector3.Lerp(from, to, p)));
    }

    /// <summary>
    /// The snapping flag is ignored here and in the other move and scale shortcuts, while DOTween
    /// rounds values to whole numbers when it is true.
    /// </summary>
    public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration, bool snapping = false) {
      return Move(t, duration, () => t.localPosition, v => t.localPosition = v, s => end);
    }
    public static Tweener DOLocalMoveX(this Transform t, float end, float duration, bool snapping = false) {
      return Move(t, duration, () => t.localPosition, v => t.localPosition = v, s => new Vector3(end, s.y, s.z));
    }
    public static Tweener DOLocalMoveY(this Transform t, float end, float duration, bool snapping = false) {
      return Move(t, duration, () => t.localPosition, v => t.localPosition = v, s => new Vector3(s.x, end, s.z));
    }
    public static Tweener DOMove(this Transform t, Vector3 end, float duration, bool snapping = false) {
      return Move(t, duration, () => t.position, v => t.position = v, s => end);
    }
    public static Tweener DOMoveX(this Transform t, float end, float duration, bool snapping = false) {
      return Move(t, duration, () => t.position, v => t.position = v, s => new Vector3(end, s.y, s.z));
    }
    public static Tweener DOScale(this Transform t, float end, float duration) {
      return Move(t, duration, () => t.localScale, v => t.localScale = v, s => new Vector3(end, end, end));
    }
    public static Tweener DOScale(this Transform t, Vector3 end, float duration) {
      return Move(t, duration, () => t.localScale, v => t.localScale = v, s => end);
    }
    public static Tweener DOScaleX(this Transform t, float end, float duration) {
      return Move(t, duration, () => t.localScale, v => t.localScale = v, s => new Vector3(end, s.y, s.z));
    }
    public static Tweener DOScaleY(this Transform t, float end, float duration) {
      return Move(t, duration, () => t.localScale, v => t.localScale = v, s => new Vector3(s.x, end, s.z));
    }

    /// <summary>
    /// Only the z angle is tweened: from the current z by the shortest turn for Fast, or by the
    /// plain difference otherwise. DOTween turns all three axes.
    /// </summary>
    public static Tweener DOLocalRotate(this Transform t, Vector3 end, float duration, RotateMode mode = RotateMode.Fast) {
      float from = 0, by = 0;
      return DOTween.Add(t, duration,
        () => { from = t.localEulerAngles.z; by = mode == RotateMode.Fast ? Mathf.DeltaAngle(from, end.z) : end.z - from; },
        p => t.localRotation = Quaternion.Euler(0, 0, from + by * p));
    }

    /// <summary>Shakes about the start position, vibrato times a second, and ends where it began.</summary>
    public static Tweener DOShakePosition(this Transform t, float duration, float strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) {
      // Vibrato, randomness and snapping are ignored. Each frame jumps to a fresh random direction
      // in the xy plane, while DOTween uses vibrato and randomness to set the shake's rate and
      // spread.
      Vector3 from = Vector3.zero;
      Tweener tw = DOTween.Add(t, duration, () => from = t.localPosition, p => {
        if (p >= 1) { t.localPosition = from; return; }
        float power = strength * (fadeOut ? 1 - p : 1);
        float a = UnityEngine.Random.Range(0f, Mathf.PI * 2);
        t.localPosition = from + new Vector3(Mathf.Cos(a) * power, Mathf.Sin(a) * power);
      });
      tw.ease = Ease.Linear;
      return tw;
    }

    /// <summary>Moves to end while hopping numJumps times jumpPower high.</summary>
    public static Tweener DOLocalJump(this Transform t, Vector3 end, float jumpPower, int numJumps, float duration, bool snapping = false) {
      // Returns a Tweener and ignores snapping, while DOTween's DOLocalJump returns a Sequence.
      Vector3 from = Vector3.zero;
      Tweener tw = DOTween.Add(t, duration, () => from = t.localPosition,
        p => t.localPosition = Vector3.Lerp(from, end, p) + new Vector3(0, jumpPower * Mathf.Abs(Mathf.Sin(Mathf.PI * numJumps * p))));
      tw.ease = Ease.Linear;
      return tw;
    }

    public static Tweener DOFade(this SpriteRenderer r, float end, float duration) {
      float from = 0;
      return DOTween.Add(r, duration, () => from = r.color.a, p => { Color c = r.color; c.a = from + (end - from) * p; r.color = c; });
    }

    public static Tweener DOFade(this UnityEngine.UI.Graphic g, float end, float duration) {
      float from = 0;
      return DOTween.Add(g, duration, () => from = g.color.a, p => { Color c = g.color; c.a = from + (end - from) * p; g.color = c; });
    }
  }
}
