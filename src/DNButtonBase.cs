/*
 * Base for pointer buttons: it stores the action to run on click, hit-zone scale factors per axis
 * and a sound name for subclasses to read. Its own hit test refuses input only while inputEnabled
 * is false.
 */
using System;
using UnityEngine;

public class DNButtonBase : DNGuiObject {
  protected float picWidth;
  protected float picHeight;
  protected Action callback;
  public float hitZoneScaleX = 1.0f;
  public float hitZoneScaleY = 1.0f;
  protected String clickSound = string.Empty;

    public DNButtonBase()
    {
    }

  public void SetClickSound(string sound) {
    clickSound = sound;
  }

  public void IncreaceHitZone(float scale_x, float scale_y) {
    hitZoneScaleX = scale_x;
    hitZoneScaleY = scale_y;
  }

  /// <summary>
  /// Sets both axes to the same factor.
  /// </summary>
  public void IncreaceHitZone(float scale) {
    hitZoneScaleX = scale;
    hitZoneScaleY = scale;
  }

  public override void SetHandler(Action callback) {
    this.callback = callback;
  }

  protected virtual bool HitTestSmart(Vector2 pos) {
    if (!inputEnabled) {
      return false;
    }

    return true;
  }
}
