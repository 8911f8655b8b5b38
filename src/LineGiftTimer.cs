/*
 * Strip that waits for the gift countdown to run out, then hides itself at once and broadcasts
 * newGiftAvailable so MessageGift can bring up the gift strip.
 */
using UnityEngine;

public class LineGiftTimer : LineMessageBase
{
    /// <summary>
    /// Stops a second hide, since Update keeps running on later frames until the line is destroyed.
    /// </summary>
    private bool hidden;

    public override void Init()
    {
        // Checks right away, so a timer that has already expired hides without waiting a frame.
        Update();
    }

    void Update()
    {
        if (GameData.GetInstance().GetGiftTime().TotalSeconds <= 0 && !hidden)
        {
            resolver.HideLine(this,OnTimerHide,0);
            hidden = true;
        }

    }

    void OnTimerHide()
    {
        resolver.SendMessage(MessageResolver.Event.newGiftAvailable);
    }
}
