/*
 * Groups levels into difficulty tiers and exposes them through a static instance that Start
 * assigns.
 */
using UnityEngine;

public class Levels : MonoBehaviour
{
    public Level[] super_easy;
    public Level[] easy;
    public Level[] medium;
	public Level[] hard;
    public Level testLevel;
    public Level tutorialLevel;
    public Level emptyLevel;
    public Level firstLevel;
    public Level giftLevel;

    private static Levels g_instance;
    private Level[][] tiers;
    private void Start()
    {
        g_instance = this;
        // Tier indices 0 to 3 map to super_easy, easy, medium and hard. GetInstance returns null,
        // and tiers stays unset, until Start runs.
        tiers = new Level[][]
        {
            super_easy,
            easy,
            medium,
            hard,
        };
    }

    public static Levels GetInstance()
    {
        return g_instance;
    }

    public Level[] GetLevelsByTier(int tier)
    {
        return tiers[tier];
    }
}
