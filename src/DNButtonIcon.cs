/*
 * A button whose press and release are tested against a fixed square reaching 100 units each way
 * from its position. A release inside runs the handler with a click sound, and the icon sprite
 * fades in and out over 0.3 s.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DNButtonIcon : DNButtonBase {
  public SpriteRenderer icon;
  protected bool selected = false;

    public DNButtonIcon()
    {
    }

  public override void Init() {
    Select(false);
  }

  public override bool OnMouseDown(Vector2 pos) {
    if (HitTestSmart(pos)) {
      Select(true);
      return true;
    }

    return false;
  }

  public override bool OnMouseUp(Vector2 pos) {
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
  }

  protected override bool HitTestSmart(Vector2 pos) {
    if (!inputEnabled || !isActiveAndEnabled) {
      return false;
    }

    // The half extents are fixed here, so hitZoneScaleX and hitZoneScaleY have no effect on this
    // button.
    float width = 100;
    float height = 100;

    return pos.x > transform.position.x - width &&
      pos.x < transform.position.x + width &&
      pos.y > transform.position.y - height &&
      pos.y < transform.position.y + height;
  }

  public override void RunShowWithAlphaAnim(float delay = 0.0f) {
    icon.color = new Color(1, 1, 1, 0);
    icon.DOFade(1.0f, 0.3f).SetDelay(delay);
  }

  public override void RunHideWithAlphaAnim(float delay = 0.0f) {
    // Stops any running fade first, so a show tween still in progress cannot override the hide;
    // the hide starts 0.1 s after the requested delay.
    icon.DOKill();
    icon.DOFade(0.0f, 0.3f).SetDelay(delay + 0.1f);
  }
}
