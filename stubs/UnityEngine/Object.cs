// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): Unity's fake null, Destroy at the end of the frame, Instantiate cloning a tree as
// Unity does, and the messages (Awake, Start, Update, ...) found by name on each script.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    string objectName = "";
    [NonSerialized] internal bool destroyed;

    public virtual string name { get { return objectName; } set { objectName = value; } }

    static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
    public static implicit operator bool(Object o) { return Alive(o); }
    public static bool operator ==(Object a, Object b) {
      if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
      return ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && !Alive(this)); }
    public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
    public override string ToString() { return name; }

    public static void Destroy(Object obj) { Destroy(obj, 0); }
    /// <summary>
    /// The delay is ignored: the object goes at the end of the current frame, unlike Unity, which
    /// waits delay seconds.
    /// </summary>
    public static void Destroy(Object obj, float delay) {
      if (Alive(obj)) Engine.destroyQueue.Add(obj);
    }

    public static Object Instantiate(Object original) {
      if (original is Component) return Instantiate(((Component)original).gameObject).GetComponent(original.GetType());
      return Engine.Clone((GameObject)original, null);
    }
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      Object copy = Instantiate(original);
      Transform t = copy is Component ? ((Component)copy).transform : ((GameObject)copy).transform;
      t.position = position;
      t.rotation = rotation;
      return copy;
    }
    public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
  }

  public class GameObject : Object
  {
    internal List<Component> components = new List<Component>();
    internal bool active = true;
    /// <summary>Part of a prefab that Resources returned: outside the scene, never awake.</summary>
    internal bool template;
    Transform trans;

    public string tag = "Untagged";
    public int layer;

    public GameObject() : this("New Game Object") { }
    public GameObject(string name) : this(name, Engine.loadingTemplate) { }
    internal GameObject(string name, bool template) {
      this.name = name;
      this.template = template;
      trans = new Transform();
      trans.gameObject = this;
      components.Add(trans);
      if (!template) Engine.objects.Add(this);
    }

    public Transform transform { get { return trans; } }
    public GameObject gameObject { get { return this; } }
    public bool activeSelf { get { return active; } }
    public bool activeInHierarchy {
      get { return active && !destroyed && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
    }
    /// <summary>Calls the method of that name on each script of the object that has one.</summary>
    public void SendMessage(string method) {
      foreach (Component c in components.ToArray()) if (c is MonoBehaviour && !c.destroyed) Engine.Send(c, method);
    }
    /// <summary>
    /// The options are ignored, so RequireReceiver never reports a missing receiver, unlike Unity,
    /// which logs an error in that case.
    /// </summary>
    public void SendMessage(string method, SendMessageOptions options) { SendMessage(method); }

    /// <summary>
    /// Only Awake is sent here: no OnEnable on activation and no OnDisable on deactivation, unlike
    /// Unity, which sends both.
    /// </summary>
    public void SetActive(bool value) {
      if (active == value) return;
      active = value;
      if (value) Engine.AwakeTree(this);
    }

    public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
    /// <summary>
    /// Unity also sends OnEnable to a new enabled script on an active object; here only Awake is
    /// sent.
    /// </summary>
    public Component AddComponent(Type type) {
      Component c = (Component)Activator.CreateInstance(type, true);
      c.gameObject = this;
      components.Add(c);
      if (!template && activeInHierarchy) Engine.Awake(c);
      return c;
    }

    public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
    public Component GetComponent(Type type) {
      foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
      return null;
    }
    public T[] GetComponents<T>() {
      List<T> list = new List<T>();
      foreach (Component c in components) if (!c.destroyed && c is T) list.Add((T)(object)c);
      return list.ToArray();
    }
    public T GetComponentInChildren<T>() {
      T[] all = GetComponentsInChildren<T>();
      return all.Length > 0 ? all[0] : default(T);
    }
    public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
    public T[] GetComponentsInChildren<T>(bool includeInactive) {
      List<T> list = new List<T>();
      Collect(this, list, includeInactive);
      return list.ToArray();
    }
    static void Collect<T>(GameObject go, List<T> list, bool includeInactive) {
      if (!includeInactive && !go.activeInHierarchy) return;
      list.AddRange(go.GetComponents<T>());
      foreach (Transform child in go.trans) Collect(child.gameObject, list, includeInactive);
    }

    /// <summary>
    /// Only an exact name matches, unlike Unity, where a path with / is followed down the
    /// hierarchy.
    /// </summary>
    public static GameObject Find(string name) {
      foreach (GameObject go in Engine.objects) if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
      return null;
    }
    /// <summary>
    /// A tag that is not defined gives null here, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) {
      foreach (GameObject go in Engine.objects) if (!go.destroyed && go.tag == tag && go.activeInHierarchy) return go;
      return null;
    }
  }

  public class Component : Object
  {
    [NonSerialized] internal GameObject owner;
    public GameObject gameObject { get { return owner; } internal set { owner = value; } }
    public Transform transform { get { return owner.transform; } }
    public override string name { get { return owner.name; } set { owner.name = value; } }
    public string tag { get { return owner.tag; } set { owner.tag = value; } }
    public T GetComponent<T>() { return owner.GetComponent<T>(); }
    public Component GetComponent(Type type) { return owner.GetComponent(type); }
    public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
    public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
    public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
    public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
    public void SendMessage(string method) { owner.SendMessage(method); }
    public void SendMessage(string method, SendMessageOptions options) { owner.SendMessage(method); }
  }

  public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

  public class Behaviour : Component
  {
    /// <summary>
    /// A plain field, so changing it sends no OnEnable or OnDisable, unlike Unity's enabled
    /// property.
    /// </summary>
    public bool enabled = true;
    public bool isActiveAndEnabled { get { return enabled && !destroyed && owner.activeInHierarchy; } }
  }

  public class MonoBehaviour : Behaviour
  {
    [NonSerialized] internal bool awoken, started;
  }

  /// <summary>
  /// The player loop: the scene's objects, message dispatch by name, the frame order (fixed steps
  /// with physics, Update, tweens, LateUpdate, then the frame's destroys) and cloning.
  /// </summary>
  public static class Engine
  {
    internal static List<GameObject> objects = new List<GameObject>();
    internal static List<Object> destroyQueue = new List<Object>();
    internal static bool loadingTemplate;
    static float fixedAccumulator;
    static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

    /// <summary>Forgets the whole scene, so a test or a restart begins empty.</summary>
    public static void Reset() {
      foreach (GameObject go in objects) MarkDestroyed(go);
      objects.Clear();
      destroyQueue.Clear();
      fixedAccumulator = 0;
      Time.Reset();
      Input.Reset();
      DG.Tweening.DOTween.KillAll();
      Physics2D.Reset();
      RemoteSettings.Reset();
    }

    internal static MethodInfo Find(Type type, string name) {
      string key = type.FullName + ":" + name;
      MethodInfo m;
      if (methods.TryGetValue(key, out m)) return m;
      for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
        foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          if (mi.Name == name) { m = mi; break; }
        }
        if (m != null) break;
      }
      methods[key] = m;
      return m;
    }

    internal static void Send(Component c, string name, params object[] args) {
      MethodInfo m = Find(c.GetType(), name);
      if (m == null) return;
      try {
        m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
      } catch (TargetInvocationException e) {
        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
    }

    internal static void Awake(Component c) {
      MonoBehaviour mb = c as MonoBehaviour;
      if (mb == null || mb.awoken) return;
      mb.awoken = true;
      Send(mb, "Awake");
    }

    internal static void AwakeTree(GameObject go) {
      if (go.template || !go.activeInHierarchy) return;
      foreach (Component c in go.components.ToArray()) Awake(c);
      foreach (Transform child in go.transform) AwakeTree(child.gameObject);
    }

    /// <summary>Sends a message to every active script of the scene, such as OnApplicationFocus.</summary>
    public static void Broadcast(string name, params object[] args) {
      foreach (MonoBehaviour mb in Scripts()) Send(mb, name, args);
    }

    static List<MonoBehaviour> Scripts() {
      List<MonoBehaviour> list = new List<MonoBehaviour>();
      foreach (GameObject go in objects.ToArray()) {
        if (go.destroyed || !go.activeInHierarchy) continue;
        foreach (Component c in go.components.ToArray()) {
          MonoBehaviour mb = c as MonoBehaviour;
          if (mb != null && mb.isActiveAndEnabled) list.Add(mb);
        }
      }
      return list;
    }

    static void Run(string name) {
      foreach (MonoBehaviour mb in Scripts()) {
        if (!mb.isActiveAndEnabled) continue;
        if (!mb.started) {
          mb.started = true;
          Send(mb, "Start");
        }
        if (mb.isActiveAndEnabled) Send(mb, name);
      }
    }

    /// <summary>One frame of dt seconds.</summary>
    public static void Frame(float dt) {
      Time.Advance(dt);
      RemoteSettings.Poll();
      UnityEngine.Purchasing.UnityPurchasing.Poll();
      fixedAccumulator += dt;
      while (fixedAccumulator >= Time.fixedDeltaTime) {
        fixedAccumulator -= Time.fixedDeltaTime;
        Run("FixedUpdate");
        Physics2D.Step(Time.fixedDeltaTime);
      }
      Run("Update");
      DG.Tweening.DOTween.Step(dt);
      Run("LateUpdate");
      EndOfFrame();
      Input.EndFrame();
    }

    internal static void EndOfFrame() {
      while (destroyQueue.Count > 0) {
        Object[] queue = destroyQueue.ToArray();
        destroyQueue.Clear();
        foreach (Object o in queue) DestroyNow(o);
      }
    }

    static void DestroyNow(Object o) {
      if (o.destroyed) return;
      GameObject go = o as GameObject;
      if (go != null) {
        go.transform.SetParent(null, false);
        MarkDestroyed(go);
        objects.RemoveAll(x => x.destroyed);
      } else {
        Component c = (Component)o;
        // Destroying a Transform is skipped silently; Unity refuses it too but logs an error.
        if (c is Transform) return;
        c.destroyed = true;
        c.gameObject.components.Remove(c);
      }
    }

    static void MarkDestroyed(GameObject go) {
      go.destroyed = true;
      foreach (Component c in go.components) c.destroyed = true;
      foreach (Transform child in go.transform) MarkDestroyed(child.gameObject);
    }

    /// <summary>
    /// Clones a tree as Unity does: new components whose field initializers run, then their
    /// serialized fields copied, with references inside the tree pointed at the copies. The clone
    /// is awake at once when it is active.
    /// </summary>
    internal static GameObject Clone(GameObject original, Transform parent) {
      Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
      List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
      GameObject copy = CloneTree(original, parent, map, pairs);
      foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
      AwakeTree(copy);
      return copy;
    }

    static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs) {
      GameObject go = new GameObject(src.name + (parent == null ? "(Clone)" : ""), loadingTemplate);
      go.tag = src.tag;
      go.layer = src.layer;
      go.active = src.active;
      map[src] = go;
      map[src.transform] = go.transform;
      go.transform.CopyLocal(src.transform);
      if (parent != null) go.transform.SetParent(parent, false);
      foreach (Component c in src.components) {
        if (c is Transform || c.destroyed) continue;
        Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
        nc.gameObject = go;
        go.components.Add(nc);
        map[c] = nc;
        pairs.Add(new KeyValuePair<Component, Component>(c, nc));
      }
      foreach (Transform child in src.transform) CloneTree(child.gameObject, go.transform, map, pairs);
      return go;
    }

    static bool Serialized(FieldInfo f) {
      if (f.IsStatic || (f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) return false;
      if (f.DeclaringType.Assembly == typeof(Object).Assembly) return true;
      return f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
    }

    internal static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map) {
      for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType) {
        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          if (Serialized(f)) f.SetValue(dst, MapValue(f.GetValue(src), map));
        }
      }
    }

    static object MapValue(object v, Dictionary<Object, Object> map) {
      Object o = v as Object;
      if (!ReferenceEquals(o, null)) {
        Object m;
        return map.TryGetValue(o, out m) ? m : o;
      }
      Array a = v as Array;
      if (a != null) {
        Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
        for (int i = 0; i < a.Length; i++) na.SetValue(MapValue(a.GetValue(i), map), i);
        return na;
      }
      IList l = v as IList;
      if (l != null && v.GetType().IsGenericType) {
        IList nl = (IList)Activator.CreateInstance(v.GetType());
        foreach (object e in l) nl.Add(MapValue(e, map));
        return nl;
      }
      return v;
    }
  }
}
