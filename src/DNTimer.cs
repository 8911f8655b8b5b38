/*
 * Calls the callback each time liveTime passes time and resets liveTime to 0 after every tick.
 * With count n it ticks n times and then kills itself; count -1 repeats forever.
 */
using System;

public class DNTimer : EmptyUpdatable {
  private Action callback;
  private float time;
  private int count;
  private bool loop;

  public DNTimer(Action callback, float time, int count = 1) {
    this.callback = callback;
    this.time = time;
    this.count = count;

    if (this.count == -1) {
      loop = true;
    }
  }

  public override void UpdateLogic(float dt) {
    base.UpdateLogic(dt);

    if (liveTime > time) {
      if (!IsDead()) {
        callback();
      }

      liveTime = 0;

      if (!loop) {
        count--;
        if (count <= 0) {
          KillObject();
        }
      }
    }
  }

  public void SetTickTime(float tm) {
    time = tm;
  }
}
