/*
 * String keys for named assets, collected as constants so callers share one spelling. Most are
 * bare names; the last group carries a folder prefix.
 */
using UnityEngine;

class AssetNames
{
	public const string EMPTY_OBJECT = "empty_object";
	public const string WHITE = "white";
	public const string GLOW = "glow";
	public const string SPIKE = "spike";
	public const string ENEMY = "enemy";
	public const string COIN = "coin";
	public const string CLOCK_BONUS = "clock_bonus";
	public const string STAR = "star";
	public const string HAND = "hand_tutorial";
	public const string GIFT_BOX = "gift_box";
	public const string SHINING = "shining";
	public const string COIN_MENU = "coin_menu";
	public const string PLUS_LABEL = "plus_label";
	public const string CIRCLE = "circle";
	public const string RAY = "ray";
	public const string COIN_BLINK = "blink_coin";
	/// <summary>
	/// From here on each key includes the messages/ folder, unlike the bare names above.
	/// </summary>
	public const string LINE_GIFT = "messages/line_gift";
	public const string LINE_GIFT_TIMER = "messages/line_gift_timer";
	public const string LINE_TOGO = "messages/line_togo";
	public const string LINE_UNLOCK_HERO = "messages/line_unlock_hero";
	public const string LINE_REWARDED_VIDEO = "messages/line_rewarded_video";
}
