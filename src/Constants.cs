using UnityEngine;

/// <summary>
/// Game-wide settings. The screen values are filled by DNStateManager.InitCameras; the three
/// counters can be changed by RemoteSettings through GameData.
/// </summary>
public static class Constants
{
	public const bool DEBUG_MODE = false;

	public const string FLURRY_IOS = "FLURRY_IOS_KEY";
	public const string FLURRY_ANDROID = "FLURRY_ANDROID_KEY";

	public static float ASPECT_RATIO;
	public static float SCREEN_HEIGHT = 1333.0f;
	public static float VERT_SCROLL_TRANSITION_VALUE;
	public static float H_DIFF;
	public static bool LONG_DEVICE;
	public static int SHARE_IMAGE_HEIGHT = 512;

	public static int INTERSTITIALS_FREQUENCY = 3;
	public static int ROUNDS_BETWEEN_RESURRECTIONS = 3;
	public static int SCORE_TO_OFFER_RESURRECTION = 10;

	/// <summary>
	/// Where a level waits to the right of the current one, for the screens that slide the world
	/// sideways.
	/// </summary>
	public static readonly Vector3 OFFSET_RIGHT = new Vector3(1000, 0, 0);
}
