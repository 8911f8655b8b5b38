/// <summary>
/// Countdown strip entry. It stays off once showGift has been seen. activateGift clears that flag
/// and asks the resolver for a line again.
/// </summary>
public class MessageGiftTimer : MessageBase
{
    private bool giftShowed;

    public MessageGiftTimer()
    {
        assetName = AssetNames.LINE_GIFT_TIMER;
    }

    public override void HangleMessage(MessageResolver.Event e)
    {
        if (e == MessageResolver.Event.showGift)
        {
            giftShowed = true;
        }

        if(e == MessageResolver.Event.activateGift)
        {
            giftShowed = false;
            resolver.ShowNewLine(this);
        }
    }

    public override bool NeedShow()
    {
        return !giftShowed;
    }
}
