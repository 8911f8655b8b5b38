/*
 * Interstitials and rewarded videos through the ad network. Every INTERSTITIALS_FREQUENCY-th
 * finished round shows an interstitial, unless the ads were removed (GameData keeps that).
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManger
{
	private const string GAME_ID = "gibbets_ads";
	private const string INTERSTITIAL = "video";
	private const string REWARDED_VIDEO = "rewardedVideo";

	private static AdsManger g_instance;

	private int gameplaysCount;
	private bool adsRemoved;
	private int rewardedVideosShown;

	public static AdsManger GetInstance()
	{
		if (g_instance == null)
		{
			g_instance = new AdsManger();
		}
		return g_instance;
	}

	public void Init()
	{
		Advertisement.Initialize(GAME_ID);
	}

	public void CacheRewardedVideo()
	{
		if (!Advertisement.IsReady(REWARDED_VIDEO))
		{
			Debug.Log("rewarded video is not ready yet");
		}
	}

	public void RemoveAds()
	{
		adsRemoved = true;
	}

	public void OnEndGameplay()
	{
		if (adsRemoved || !GameData.GetInstance().HaveAds())
		{
			return;
		}

		gameplaysCount++;

		if (gameplaysCount % Constants.INTERSTITIALS_FREQUENCY == 0 && Advertisement.IsReady(INTERSTITIAL))
		{
			Advertisement.Show(INTERSTITIAL, new ShowOptions());
		}
	}

	/// <summary>
	/// on_success runs when the video was watched to the end, on_fail otherwise; either may be null.
	/// </summary>
	public void ShowRewardedVideo(Action on_success, Action on_fail)
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = (result) =>
		{
			Action action = result == ShowResult.Finished ? on_success : on_fail;
			if (action != null)
			{
				action();
			}
		};
		Advertisement.Show(REWARDED_VIDEO, options);
	}

	public void OnShowRewardedVideoAds()
	{
		rewardedVideosShown++;
		StatisticsManager.GetInstance().Report("event_rewarded_video_watched", rewardedVideosShown);
	}

	public bool CanShowRewardedVideoAds()
	{
		return Advertisement.IsReady(REWARDED_VIDEO);
	}
}
