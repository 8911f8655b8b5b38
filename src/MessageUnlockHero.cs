/// <summary>
/// Skin-unlock strip entry. It appears at most once per instance and only with at least 200 coins
/// and a skin still locked. A changeGold event can bring it up after the round's first check.
/// </summary>
public class MessageUnlockHero : MessageBase
{

    public MessageUnlockHero()
    {
        assetName = AssetNames.LINE_UNLOCK_HERO;
    }

    public override bool NeedShow()
    {
        if(showLineCounter > 0)
        {
            return false;
        }
        return 200 <= GameData.GetInstance().GetCoins() && GameData.GetInstance().HasLockedSkins();
    }

    public override void HangleMessage(MessageResolver.Event e)
    {
        if (e == MessageResolver.Event.changeGold && NeedShow())
        {
            resolver.ShowNewLine(this);
        }
    }
}
