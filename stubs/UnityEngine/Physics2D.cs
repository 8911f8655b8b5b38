// Stand-in for Unity's 2D physics: Rigidbody2D integrates velocity, gravity and angular velocity in
// fixed steps; box and circle colliders, turned as their objects are, report OnTriggerEnter2D /
// OnCollisionEnter2D once when two start to overlap. An enabled HingeJoint2D holds its body where it
// was on the connected body (or in place). No collision response.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public enum CollisionDetectionMode2D { Discrete, Continuous }

  public class Rigidbody2D : Component
  {
    public Vector2 velocity;
    public float angularVelocity;
    public float mass = 1;
    public float gravityScale = 1;
    public bool isKinematic;
    public bool simulated = true;
    /// <summary>
    /// Step never reads this: every body gets the same speed-based sub-steps, unlike Unity, where
    /// only Continuous bodies are swept against tunnelling.
    /// </summary>
    public CollisionDetectionMode2D collisionDetectionMode;

    float angle;

    /// <summary>Not wrapped to 0..360 while the transform is not turned by other means, as in Unity.</summary>
    public float rotation {
      get { return Math.Abs(Mathf.DeltaAngle(angle, transform.eulerAngles.z)) < 0.01f ? angle : transform.eulerAngles.z; }
      set { angle = value; transform.rotation = Quaternion.Euler(0, 0, value); }
    }
    public Vector2 position {
      get { return transform.position; }
      set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
    }
  }

  public class Collider2D : Behaviour
  {
    public bool isTrigger;
    public Vector2 offset;

    public Rigidbody2D attachedRigidbody {
      get {
        for (Transform t = transform; t != null; t = t.parent) {
          Rigidbody2D b = t.GetComponent<Rigidbody2D>();
          if (b) return b;
        }
        return null;
      }
    }

    /// <summary>The collider's outline in world space, a convex polygon.</summary>
    internal virtual Vector2[] Outline() { return new Vector2[] { transform.TransformPoint(offset) }; }
  }

  public class BoxCollider2D : Collider2D
  {
    public Vector2 size = Vector2.one;
    internal override Vector2[] Outline() {
      Vector2[] corners = new Vector2[4];
      for (int i = 0; i < 4; i++)
        corners[i] = transform.TransformPoint(new Vector3(offset.x + size.x * (i == 0 || i == 3 ? -0.5f : 0.5f), offset.y + size.y * (i < 2 ? -0.5f : 0.5f)));
      return corners;
    }
  }

  public class CircleCollider2D : Collider2D
  {
    public float radius = 0.5f;
    /// <summary>A 16-sided polygon round the circle.</summary>
    internal override Vector2[] Outline() {
      Vector3 s = transform.lossyScale;
      float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
      Vector2 c = transform.TransformPoint(offset);
      Vector2[] points = new Vector2[16];
      for (int i = 0; i < 16; i++)
        points[i] = c + new Vector2(Mathf.Cos(i * Mathf.PI / 8), Mathf.Sin(i * Mathf.PI / 8)) * r;
      return points;
    }
  }

  public class Collision2D
  {
    public Collider2D collider;
    public Rigidbody2D rigidbody;
    public Vector2 relativeVelocity;
    public GameObject gameObject { get { return collider.gameObject; } }
    public Transform transform { get { return collider.transform; } }
  }

  public struct JointAngleLimits2D
  {
    public float min, max;
  }

  /// <summary>
  /// Unlike Unity's hinge, which lets the body swing about the anchor, this one also fixes the
  /// body's angle relative to the connected body.
  /// </summary>
  public class HingeJoint2D : Behaviour
  {
    public Rigidbody2D connectedBody;
    /// <summary>
    /// Never read, so no angle limits are applied, unlike Unity, which applies them when limits are
    /// in use.
    /// </summary>
    public JointAngleLimits2D limits;
    bool holding;
    Rigidbody2D heldTo;
    Vector3 anchor;
    float angle;

    /// <summary>Keeps the body at the place and angle it had on the connected body when the hold began.</summary>
    internal void Hold(Rigidbody2D body) {
      Transform to = connectedBody ? connectedBody.transform : null;
      if (!holding || heldTo != connectedBody) {
        holding = true;
        heldTo = connectedBody;
        anchor = to ? to.InverseTransformPoint(body.transform.position) : body.transform.position;
        angle = body.rotation - (to ? to.eulerAngles.z : 0);
      }
      body.position = to ? to.TransformPoint(anchor) : anchor;
      body.rotation = angle + (to ? to.eulerAngles.z : 0);
      body.velocity = connectedBody ? connectedBody.velocity : Vector2.zero;
      body.angularVelocity = 0;
    }
  }

  public static class Physics2D
  {
    public static Vector2 gravity = new Vector2(0, -9.81f);
    static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    internal static void Reset() { touching.Clear(); }

    /// <summary>
    /// Moves the bodies in sub-steps of at most 10 units, so a fast arrow cannot pass a thin rope
    /// between two checks, and reports the pairs that begin to overlap.
    /// </summary>
    internal static void Step(float dt) {
      List<Rigidbody2D> bodies = new List<Rigidbody2D>();
      List<HingeJoint2D> hinges = new List<HingeJoint2D>();
      List<Collider2D> colliders = new List<Collider2D>();
      foreach (GameObject go in Engine.objects.ToArray()) {
        if (!go.activeInHierarchy) continue;
        foreach (Component c in go.components) {
          if (c is Rigidbody2D && ((Rigidbody2D)c).simulated) {
            bodies.Add((Rigidbody2D)c);
            hinges.Add(go.GetComponent<HingeJoint2D>());
          }
          // A collider stays in the overlap test even when its body's simulated is false, unlike
          // Unity, which takes such colliders out of the simulation.
          if (c is Collider2D && ((Collider2D)c).enabled) colliders.Add((Collider2D)c);
        }
      }
      float fastest = 0;
      foreach (Rigidbody2D b in bodies) {
        if (!b.isKinematic) b.velocity += gravity * b.gravityScale * dt;
        fastest = Math.Max(fastest, b.velocity.magnitude * dt);
      }
      int steps = Math.Max(1, (int)Math.Ceiling(fastest / 10f));
      for (int s = 0; s < steps; s++) {
        for (int i = 0; i < bodies.Count; i++) {
          Rigidbody2D b = bodies[i];
          if (!b) continue;
          if (hinges[i] && hinges[i].enabled) { hinges[i].Hold(b); continue; }
          b.position += b.velocity * (dt / steps);
          if (b.angularVelocity != 0) b.rotation += b.angularVelocity * (dt / steps);
        }
        Contacts(colliders);
      }
    }

    static void Contacts(List<Collider2D> colliders) {
      colliders.RemoveAll(c => !c || !c.enabled || !c.gameObject.activeInHierarchy);
      Vector2[][] outlines = new Vector2[colliders.Count][];
      Rigidbody2D[] owners = new Rigidbody2D[colliders.Count];
      for (int i = 0; i < colliders.Count; i++) {
        outlines[i] = colliders[i].Outline();
        owners[i] = colliders[i].attachedRigidbody;
      }
      touching.RemoveWhere(p => !p.Item1 || !p.Item2);
      List<(Collider2D, Collider2D)> begun = new List<(Collider2D, Collider2D)>();
      for (int i = 0; i < colliders.Count; i++) {
        for (int j = i + 1; j < colliders.Count; j++) {
          if (owners[i] == null && owners[j] == null) continue;
          if (owners[i] == owners[j]) continue;
          var pair = (colliders[i], colliders[j]);
          if (Overlap(outlines[i], outlines[j]) && Overlap(outlines[j], outlines[i])) {
            if (touching.Add(pair)) begun.Add(pair);
          } else {
            touching.Remove(pair);
          }
        }
      }
      foreach (var p in begun) {
        if (!p.Item1 || !p.Item2) continue;
        if (p.Item1.isTrigger || p.Item2.isTrigger) {
          Tell(p.Item1, "OnTriggerEnter2D", p.Item2);
          Tell(p.Item2, "OnTriggerEnter2D", p.Item1);
        } else {
          Tell(p.Item1, "OnCollisionEnter2D", Hit(p.Item2, p.Item1));
          Tell(p.Item2, "OnCollisionEnter2D", Hit(p.Item1, p.Item2));
        }
      }
    }

    /// <summary>False when an edge of a is a line that separates the two polygons.</summary>
    static bool Overlap(Vector2[] a, Vector2[] b) {
      for (int i = 0; i < a.Length; i++) {
        Vector2 edge = a[(i + 1) % a.Length] - a[i];
        Vector2 axis = new Vector2(-edge.y, edge.x);
        float aMin = float.MaxValue, aMax = float.MinValue, bMin = float.MaxValue, bMax = float.MinValue;
        foreach (Vector2 p in a) { float d = p.x * axis.x + p.y * axis.y; aMin = Math.Min(aMin, d); aMax = Math.Max(aMax, d); }
        foreach (Vector2 p in b) { float d = p.x * axis.x + p.y * axis.y; bMin = Math.Min(bMin, d); bMax = Math.Max(bMax, d); }
        if (aMax < bMin || bMax < aMin) return false;
      }
      return true;
    }

    static Collision2D Hit(Collider2D other, Collider2D self) {
      Collision2D c = new Collision2D();
      c.collider = other;
      c.rigidbody = other.attachedRigidbody;
      Rigidbody2D mine = self.attachedRigidbody;
      c.relativeVelocity = (c.rigidbody ? c.rigidbody.velocity : Vector2.zero) - (mine ? mine.velocity : Vector2.zero);
      return c;
    }

    static void Tell(Collider2D to, string message, object arg) {
      if (!to) return;
      foreach (Component c in to.gameObject.components.ToArray()) {
        MonoBehaviour mb = c as MonoBehaviour;
        if (mb != null && mb.isActiveAndEnabled) Engine.Send(mb, message, arg);
      }
    }
  }
}
