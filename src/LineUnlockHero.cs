/*
 * Strip offering a new skin. Touching it disables the button, so repeat taps are ignored, and
 * hands over to the lose state's skin unlocking.
 */
using UnityEngine;

public class LineUnlockHero : LineMessageBase
{
    public DNButtonUpDownIcon unlockHeroButton;

    private int skinID = -1;

    public override void Init()
    {
        unlockHeroButton.SetHandler(OnUnlockTouch);
    }

    void OnUnlockTouch()
    {
        unlockHeroButton.enabled = false;
        LoseState.GetInstance().GoUnlockNewSkin();
    }

    void OnHideLine()
    {
        resolver.SendMessage(MessageResolver.Event.changeGold);
    }
}
