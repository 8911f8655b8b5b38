/*
 * Strip offering a free gift. Touching its button enters the gift state with the current gift
 * value, disables the button against repeat taps and records the gift in GameData.
 */
using UnityEngine;

public class LineGift : LineMessageBase
{
    public DNButtonUpDownIcon giftButton;

    public override void Init()
    {
        giftButton.SetHandler(OnGiftTouch);
    }

    void OnGiftTouch()
    {
        LoseState.GetInstance().GoGiftState(GameData.GetInstance().GetGiftValue(),MessageResolver.Event.comeBackFromGiftState);
        giftButton.enabled = false;
        GameData.GetInstance().OnGiveGift();
    }

    void OnHideLine()
    {
        resolver.SendMessage(MessageResolver.Event.activateGift);
    }
}
