using System.Collections.Generic;
using UnityEngine;



public class SlidePosition {
  public float liveTime;
  public Vector2 pos;

  public SlidePosition(float liveTime, Vector2 pos) {
    this.liveTime = liveTime;
    this.pos = pos;
  }
}



/// <summary>
/// Records touch samples stamped with liveTime so the swipe velocity can be estimated on release.
/// </summary>
public class DNSwipableGameState : DNGameState {
  private List<SlidePosition> slidePositions = new List<SlidePosition>();

  public override bool OnMouseDown(Vector2 pos) {
    slidePositions.Clear();
    slidePositions.Add(new SlidePosition(liveTime, pos));
    return base.OnMouseDown(pos);
  }

  public override void OnMouseMove(Vector2 pos) {
    base.OnMouseMove(pos);
    slidePositions.Add(new SlidePosition(liveTime, pos));

    // A drag longer than 100 samples restarts its history.
    if (slidePositions.Count > 100) {
      slidePositions.Clear();
    }
  }

  public override bool OnMouseUp(Vector2 pos) {
    slidePositions.Add(new SlidePosition(liveTime, pos));

    return base.OnMouseUp(pos);
  }

  /// <summary>
  /// Speed is the newest position minus the newest sample at least 0.2 s old, or the first sample,
  /// over the elapsed time. Example: 300 units over 0.25 s gives 1200 units/s. No time elapsed
  /// (a press and release in one frame) gives zero.
  /// </summary>
  public Vector2 CalcSpeed() {
    if (slidePositions.Count < 2) {
      return Vector2.zero;
    }

    const float time_delta_to_calc_speed = 0.2f;

    int index = slidePositions.Count - 2;
    for (; index > 0; index--) {
      if (liveTime - slidePositions[index].liveTime >= time_delta_to_calc_speed) {
        break;
      }
    }

    float dt = liveTime - slidePositions[index].liveTime;
    if (dt <= 0) {
      return Vector2.zero;
    }

    Vector2 speed = slidePositions[slidePositions.Count - 1].pos - slidePositions[index].pos;

    return speed / dt;
  }
}
