/*
 * Strip for a rewarded video. A touch reports the event and asks the ads manager for a video. The
 * first callback then enters the gift state with a fixed value of 25 and with
 * comeBackFromRewardAdsState, the event MessageAds answers by hiding this strip.
 */
using UnityEngine;

public class LineRewardedAds : LineMessageBase
{
    public DNButtonUpDownIcon adsButton;

    public override void Init()
    {
        adsButton.SetHandler(OnAdsTouch);
    }

    void OnAdsTouch()
    {
        StatisticsManager.GetInstance().Report("event_rewarded_video");
        AdsManger.GetInstance().ShowRewardedVideo(()=> { 
        
            OnShowRewardedVideo();

        }, null);
    }

    void OnShowRewardedVideo()
    {
        LoseState.GetInstance().GoGiftState(25,MessageResolver.Event.comeBackFromRewardAdsState);
        AdsManger.GetInstance().OnShowRewardedVideoAds();
        // The button is disabled only in the video callback, so it stays live while the video
        // request is pending.
        adsButton.enabled = false;
    }
}
