// Stand-in for Unity's 2D physics: Rigidbody2D integrates velocity, gravity and angular velocity in
// fixed steps; box and circle colliders report OnTriggerEnter2D / OnCollisionEnter2D once when two
// start to overlap. No joints (HingeJoint2D only keeps its fields) and no collision response.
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
    public CollisionDetectionMode2D collisionDetectionMode;

    public float rotation {
      get { return transform.eulerAngles.z; }
      set { transform.rotation = Quaternion.Euler(0, 0, value); }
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

    /// <summary>World-space box around the collider.</summary>
    internal virtual Bounds WorldBounds() { return new Bounds(transform.TransformPoint(offset), Vector3.zero); }
  }

  public class BoxCollider2D : Collider2D
  {
    public Vector2 size = Vector2.one;
    internal override Bounds WorldBounds() {
      Vector3 min = new Vector3(float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue);
      for (int i = 0; i < 4; i++) {
        Vector3 corner = transform.TransformPoint(new Vector3(offset.x + size.x * ((i & 1) == 0 ? -0.5f : 0.5f), offset.y + size.y * ((i & 2) == 0 ? -0.5f : 0.5f)));
        min = new Vector3(Math.Min(min.x, corner.x), Math.Min(min.y, corner.y));
        max = new Vector3(Math.Max(max.x, corner.x), Math.Max(max.y, corner.y));
      }
      return new Bounds((min + max) * 0.5f, max - min);
    }
  }

  public class CircleCollider2D : Collider2D
  {
    public float radius = 0.5f;
    internal override Bounds WorldBounds() {
      Vector3 s = transform.lossyScale;
      float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
      return new Bounds(transform.TransformPoint(offset), new Vector3(r * 2, r * 2));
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

  public class HingeJoint2D : Behaviour
  {
    public Rigidbody2D connectedBody;
    public JointAngleLimits2D limits;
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
      List<Collider2D> colliders = new List<Collider2D>();
      foreach (GameObject go in Engine.objects.ToArray()) {
        if (!go.activeInHierarchy) continue;
        foreach (Component c in go.components) {
          if (c is Rigidbody2D && ((Rigidbody2D)c).simulated) bodies.Add((Rigidbody2D)c);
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
        foreach (Rigidbody2D b in bodies) {
          if (!b) continue;
          b.position += b.velocity * (dt / steps);
          if (b.angularVelocity != 0) b.rotation += b.angularVelocity * (dt / steps);
        }
        Contacts(colliders);
      }
    }

    static void Contacts(List<Collider2D> colliders) {
      colliders.RemoveAll(c => !c || !c.enabled || !c.gameObject.activeInHierarchy);
      Bounds[] boxes = new Bounds[colliders.Count];
      Rigidbody2D[] owners = new Rigidbody2D[colliders.Count];
      for (int i = 0; i < colliders.Count; i++) {
        boxes[i] = colliders[i].WorldBounds();
        owners[i] = colliders[i].attachedRigidbody;
      }
      touching.RemoveWhere(p => !p.Item1 || !p.Item2);
      List<(Collider2D, Collider2D)> begun = new List<(Collider2D, Collider2D)>();
      for (int i = 0; i < colliders.Count; i++) {
        for (int j = i + 1; j < colliders.Count; j++) {
          if (owners[i] == null && owners[j] == null) continue;
          if (owners[i] == owners[j]) continue;
          var pair = (colliders[i], colliders[j]);
          if (boxes[i].Intersects(boxes[j])) {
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
