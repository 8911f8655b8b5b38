/// <summary>
/// Gift strip entry. It shows when GameData says a gift is due or when newGiftAvailable arrives,
/// and it hides 0.4 s after the return from the gift state. When shown, it broadcasts showGift so
/// the timer strip stays off.
/// </summary>
public class MessageGift : MessageBase
{
    public MessageGift()
    {
        assetName = AssetNames.LINE_GIFT;
    }

    public override void OnShowLineOverride()
    {
        GameData.GetInstance().OnShowGift();
        resolver.SendMessage(MessageResolver.Event.showGift);
    }

    public override void HangleMessage(MessageResolver.Event e)
    {
        if (e == MessageResolver.Event.newGiftAvailable)
        {
            resolver.ShowNewLine(this);
        }

        if(e == MessageResolver.Event.comeBackFromGiftState)
        {
            resolver.HideLine(line,null,0.4f);
        }
    }

    public override bool NeedShow()
    {
        return GameData.GetInstance().NeedShowGift();
    }
}
