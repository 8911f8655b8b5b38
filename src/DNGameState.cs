/*
 * One screen on the state stack. It owns a list of updatable objects ticked each frame and a list
 * of gui objects that receive pointer events in the order they were added, stopping at the first
 * that reports the event handled. UpdateLogic and ForceUpdateLogic both drop null entries and
 * remove dead objects after calling OnDead. A flag set by RunHideGuiTweens blocks all pointer
 * dispatch until EnableAllButtons clears it. Clear destroys the root made by CreateRoot together
 * with this component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;



public class DNGameState : MonoBehaviour {
  protected float liveTime;
  protected float forceLiveTime;
  private List<IUpdatable> gameObjects = new List<IUpdatable>();
  private List<DNGuiObject> gui = new List<DNGuiObject>();
  public SpriteRenderer modal;
  protected GameObject root;
  private bool allButtonsDisabled = false;

  protected void DisableAllButtons() {
    allButtonsDisabled = true;
  }

  protected void EnableAllButtons() {
    allButtonsDisabled = false;
  }

  public virtual void Init() {
  }

  private void RunHideGuiTweens(Transform transform) {
    if (transform.childCount > 0) {
      // Depth-first: each child's hide tweens run before that child's own children are visited.
      foreach (Transform child in transform) {
        DNHideGuiTweenBase[] comps = child.GetComponents<DNHideGuiTweenBase>();
        for (int i = 0; i < comps.Length; i++) {
          comps[i].Run();
        }

        RunHideGuiTweens(child.transform);
      }
    }
  }

  protected void RunHideGuiTweens() {
    // Input stays blocked after the tweens start, so taps cannot reach buttons while the screen
    // animates out.
    DisableAllButtons();

    Canvas canvas = GetComponent<Canvas>();
    // Only states with a Canvas have gui to hide.
    if (canvas) {
      RunHideGuiTweens(transform);
    }
  }

  public void CreateRoot() {
    root = new GameObject();
    root.name = GetType().Name;
  }

  public GameObject GetRoot() {
    return root;
  }

  public virtual void Clear() {
    Destroy(root);
    Destroy(this);
  }

  public virtual bool OnMouseDown(Vector2 pos) {
    if (!allButtonsDisabled) {
      foreach (var o in gui) {
        if (o != null && o.OnMouseDown(pos)) {
          return true;
        }
      }

      // This is reached only when no gui object claimed the press. A press outside the modal
      // sprite's bounds then goes to OnOutsideModalTouch, and the method still returns false.
      if (modal) {
        Bounds b = modal.bounds;
        // Uses the modal's own z, so only x and y decide whether the point is inside.
        if (!b.Contains(new Vector3(pos.x, pos.y, modal.transform.position.z))) {
          OnOutsideModalTouch();
        }
      }
    }
    return false;
  }

  protected virtual void OnOutsideModalTouch() {
    OnAndroidBackTouch();
  }

  public virtual void OnMouseMove(Vector2 pos) {
    if (!allButtonsDisabled) {
      foreach (var o in gui) {
        if (o != null && o.OnMouseMove(pos)) {
          break;
        }
      }
    }
  }

  public virtual bool OnMouseUp(Vector2 pos) {
    if (!allButtonsDisabled) {
      foreach (var o in gui) {
        if (o != null && o.OnMouseUp(pos)) {
          return true;
        }
      }
    }
    return false;
  }

  public void AddGuiObject(DNGuiObject gui_object) {
    gui.Add(gui_object);
  }

  public virtual void LateUpdateLogic(float dt) {
    // Null entries are skipped here but are removed only by UpdateLogic or ForceUpdateLogic.
    for (int i = 0; i < gameObjects.Count; ++i) {
      if (gameObjects[i] != null) {
        gameObjects[i].LateUpdateLogic(dt);
      }
    }
  }

  public virtual void UpdateLogic(float dt) {
    liveTime += dt;

    for (int i = 0; i < gameObjects.Count; ++i) {
      var go = gameObjects[i];
      // Removing at i and stepping i back keeps the element that shifts into slot i from being
      // skipped.
      if (go == null) {
        gameObjects.RemoveAt(i);
        i--;
        continue;
      }

      go.UpdateLogic(dt);

      if (go.IsDead()) {
        go.OnDead();
        gameObjects.RemoveAt(i);
        i--;
      }
    }
  }

  public virtual void ForceUpdateLogic(float dt) {
    forceLiveTime += dt;

    for (int i = 0; i < gameObjects.Count; ++i) {
      var go = gameObjects[i];
      if (go == null) {
        gameObjects.RemoveAt(i);
        i--;
        continue;
      }

      go.ForceUpdate(dt);

      if (go.IsDead()) {
        go.OnDead();
        gameObjects.RemoveAt(i);
        i--;
      }
    }
  }


  public void AddGameObject(IUpdatable obj) {
    gameObjects.Add(obj);
    // Init runs as soon as the object is added, before its first UpdateLogic.
    obj.Init();
  }

  public virtual void OnPause() {
  }

  public virtual void OnResume() {
  }

  public virtual void OnAndroidBackTouch() {
  }

  public virtual void OnLostFocus() {
  }

  public virtual void OnFocus() {
  }

  public virtual void OnPushStateOver() {
  }

  public virtual void OnPopStateOver() {
  }

  protected void SetHandler(string gui_obj_name, Action action) {
    // transform.Find matches a name or slash path below this state; a missing object or component
    // is only logged.
    Transform trans = transform.Find(gui_obj_name);
    if (trans) {
      var comp = trans.GetComponent<DNGuiObject>();
      if (comp) {
        comp.SetHandler(action);
      } else {
        Debug.LogWarning("Gui object has no DNGuiObject script component.");
      }
    } else {
      Debug.LogWarning("Can't find gui object with name: +\"" + gui_obj_name + "\"");
    }
  }

  public virtual void Cleanup() {
  }

  public GameObject CreateResource(string name) {
    return Utils.CreateResource(name, this);
  }

  public GameObject CreateResource(string name, Transform trans) {
    GameObject obj = Utils.CreateResource(name, this);
    obj.transform.SetParent(trans);
    return obj;
  }

  public SpriteRenderer CreateSprite(string name) {
    return Utils.CreateSprite(name, this);
  }

  public SpriteRenderer CreateSprite(string name, Transform trans) {
    SpriteRenderer make_sprite = CreateSprite(name);
    make_sprite.transform.SetParent(trans);
    return make_sprite;
  }
}
