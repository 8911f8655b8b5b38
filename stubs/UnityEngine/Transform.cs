// Stand-in for Unity's Transform: a parent chain with position, rotation about z and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
  public enum Space { World, Self }

  public class Transform : Component, IEnumerable
  {
    Vector3 localPos;
    Quaternion localRot = Quaternion.identity;
    Vector3 localScl = Vector3.one;
    Transform parentTransform;
    List<Transform> children = new List<Transform>();

    internal void CopyLocal(Transform t) {
      localPos = t.localPos;
      localRot = t.localRot;
      localScl = t.localScl;
    }

    public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
    public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
    public Vector3 localScale { get { return localScl; } set { localScl = value; } }
    public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

    public Vector3 lossyScale {
      get {
        if (parentTransform == null) return localScl;
        Vector3 p = parentTransform.lossyScale;
        return new Vector3(p.x * localScl.x, p.y * localScl.y, p.z * localScl.z);
      }
    }

    public Quaternion rotation {
      get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
      set { localRot = parentTransform == null ? value : Quaternion.Euler(0, 0, value.angle - parentTransform.rotation.angle); }
    }
    public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

    public Vector3 position {
      get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
      set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
    }

    public Vector3 TransformPoint(Vector3 p) {
      Vector3 s = lossyScale;
      Vector3 r = rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
      return position + r;
    }

    public Vector3 InverseTransformPoint(Vector3 p) {
      Vector3 s = lossyScale;
      Vector3 r = Quaternion.Euler(0, 0, -rotation.angle) * (p - position);
      return new Vector3(s.x == 0 ? 0 : r.x / s.x, s.y == 0 ? 0 : r.y / s.y, s.z == 0 ? 0 : r.z / s.z);
    }

    public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(0, 0, z); }

    public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

    public void SetParent(Transform p) { SetParent(p, true); }
    public void SetParent(Transform p, bool worldPositionStays) {
      if (ReferenceEquals(p, parentTransform)) return;
      Vector3 pos = position, scale = lossyScale;
      Quaternion rot = rotation;
      if (parentTransform != null) parentTransform.children.Remove(this);
      parentTransform = p;
      if (p != null) p.children.Add(this);
      if (worldPositionStays) {
        Vector3 ps = p == null ? Vector3.one : p.lossyScale;
        localScl = new Vector3(ps.x == 0 ? 0 : scale.x / ps.x, ps.y == 0 ? 0 : scale.y / ps.y, ps.z == 0 ? 0 : scale.z / ps.z);
        rotation = rot;
        position = pos;
      }
      Engine.AwakeTree(gameObject);
    }

    public int childCount { get { return children.Count; } }

    /// <summary>Each part of the path names a direct child, inactive ones too.</summary>
    public Transform Find(string path) {
      Transform t = this;
      foreach (string part in path.Split('/')) {
        Transform next = null;
        foreach (Transform c in t.children) {
          if (!c.destroyed && c.name == part) { next = c; break; }
        }
        if (next == null) return null;
        t = next;
      }
      return t;
    }

    public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
  }
}
