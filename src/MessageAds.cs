/// <summary>
/// Rewarded-video strip entry. It is shown only while the ads manager can show a rewarded video,
/// and it hides 0.4 s after the player comes back from the reward state.
/// </summary>
public class MessageAds : MessageBase
{
    public MessageAds()
    {
        assetName = AssetNames.LINE_REWARDED_VIDEO;
    }

    public override bool NeedShow()
    {
        return AdsManger.GetInstance().CanShowRewardedVideoAds();
    }
    public override void HangleMessage(MessageResolver.Event e)
    {
        if(e == MessageResolver.Event.comeBackFromRewardAdsState)
        {
            resolver.HideLine(line,null,0.4f);
        }
    }
}
