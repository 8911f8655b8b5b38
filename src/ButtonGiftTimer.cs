/*
 * Displays the time left until the gift as H:MM:SS and refreshes it every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ButtonGiftTimer : DNGameObject
{
	public Text timer;
	public override void Init()
	{
		TimeSpan diff = GameData.GetInstance().GetGiftTime();
		// TotalHours keeps hours past one day, so 26 h 5 min 9 s shows as 26:05:09.
		timer.text = String.Format("{0:0}:{1:00}:{2:00}", (int)diff.TotalHours, diff.Minutes, diff.Seconds);
	}
	void Update()
	{
		TimeSpan diff = GameData.GetInstance().GetGiftTime();
		timer.text = String.Format("{0:0}:{1:00}:{2:00}", (int)diff.TotalHours, diff.Minutes, diff.Seconds);
	}
}
