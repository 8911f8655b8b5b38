/*
 * A press inside the sprite-based hit zone shows the down sprite. A sideways drag of more than 30
 * units cancels the press, and a release still inside runs the handler with a click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DNButtonChallenge : DNButtonBase {
  public SpriteRenderer stateUp;
  public SpriteRenderer stateDown;
  public GameObject icon;
  public GameObject lockIcon;
  public SpriteRenderer checkMark;
  protected bool selected = false;
  public Text text;


  private float mouseDownX;

  public void SetCompleted() {
    Color compl_color = new Color(0.8f, 0.8f, 0.8f, 1.0f);
    stateDown.color = compl_color;
    stateUp.color = compl_color;
    checkMark.enabled = true;
  }

  public void SetLocked() {
    lockIcon.SetActive(true);
    icon.SetActive(false);
  }

  public override void Init() {
    icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, -0.01f);
    Select(false);
  }

  public override bool OnMouseDown(Vector2 pos) {
    if (HitTestSmart(pos)) {
      mouseDownX = pos.x;
      Select(true);
      return true;
    }

    return false;
  }

  public override bool OnMouseMove(Vector2 pos) {
    // Dragging more than 30 units sideways from the press point, as in a swipe, drops the
    // selection, so the release that follows does not fire the handler.
    if (Mathf.Abs(pos.x - mouseDownX) > 30) {
      Select(false);
    }

    return base.OnMouseMove(pos);
  }

  public override bool OnMouseUp(Vector2 pos) {
    // Fires only when the press began on this button and the release lands inside it; a release
    // outside just clears the press.
    if (selected && HitTestSmart(pos)) {
      if (callback != null) {
        DNSoundManager.GetInstance().PlaySound("click", 1.0f);
        callback();
      }
      Select(false);
      return true;
    } else if (selected) {
      Select(false);
    }
    return false;
  }

  private void Select(bool selected) {
    this.selected = selected;
    if (selected) {
      stateDown.enabled = true;
      stateUp.enabled = false;
    }
    else {
      stateDown.enabled = false;
      stateUp.enabled = true;
    }
  }

  protected override bool HitTestSmart(Vector2 pos) {
    if (!inputEnabled || !isActiveAndEnabled) {
      return false;
    }

    // These are half extents: for bounds 200 wide, hitZoneScaleX 1.5 and localScale 1, width is
    // 150, so x must fall strictly within 150 of the button centre.
    float width = stateUp.bounds.size.x * hitZoneScaleX * stateUp.transform.localScale.x * 0.5f;
    float height = stateUp.bounds.size.y * hitZoneScaleY * stateUp.transform.localScale.y * 0.5f;

    return pos.x > transform.position.x - width &&
      pos.x < transform.position.x + width &&
      pos.y > transform.position.y - height &&
      pos.y < transform.position.y + height;
  }

  /// <summary>
  /// Brings back the icon and hides the lock and check mark that SetLocked and SetCompleted turn
  /// on.
  /// </summary>
  public void OnDespawned() {
    lockIcon.SetActive(false);
    icon.SetActive(true);
    checkMark.enabled = false;
  }
}
