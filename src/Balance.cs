/*
 * Picks a level for each round from four difficulty tiers held by Levels. Init shuffles one index
 * order per tier, and each tier's iterator walks that order cyclically, so a level repeats only
 * after its whole tier has been used. Init must run first.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Balance
{
	public static void Init()
	{
		levelsSequence = new List<List<int>>();
		for(int i = 0; i < 4; i ++)
		{
			List<int> levels = new List<int>();

			int length = Levels.GetInstance().GetLevelsByTier(i).Length;
			for(int j = 0; j < length; j ++)
			{
				levels.Add(j);
			}
			levels.Shuffle();
			levelsSequence.Add(levels);
		}

		if(Constants.DEBUG_MODE)
			CheckDuplicates();
	}
	private static void CheckDuplicates()
	{
		for(int i = 0; i < 4; i ++)
		{
			int length = Levels.GetInstance().GetLevelsByTier(i).Length;

			for(int j0 = 0; j0 < length; j0 ++)
			{
				Level lvl0 = Levels.GetInstance().GetLevelsByTier(i)[j0];

				for(int j1 = j0+1; j1 < length; j1 ++)
				{
					if(Levels.GetInstance().GetLevelsByTier(i)[j1] == lvl0)
					{
						Debug.LogWarning("Duplicated levels. ["+i+"-"+j0+"] and ["+i+"-"+j1+"]");
					}
				}
			}
		}
	}

	private static int[] levelIterators = new int[4];

	/// <summary>
	/// Round 0 maps to tier 0, rounds 1 to 3 to tier 1 and rounds 4 to 7 to tier 2; from round 8 on
	/// the tier is 2 or 3 with even odds.
	/// </summary>
	private static int CalcTierByRound(int round)
	{
		// round starts at 0
		int tier = 3;

		if(round < 1)
		{
			tier = 0;
		}
		else if(round < 4)
		{
			tier = 1;
		}
		else if(round < 8)
		{
			tier = 2;
		}
		else
		{
			tier = (Random.value < 0.5f ? 3 : 2);
		}

		tier = Mathf.Max(0, tier);
		tier = Mathf.Min(3, tier);
		return tier;
	}

	public static Level GetLevelObjectByRound(int round)
	{
		int tier = CalcTierByRound(round);
		Level[] levelsBase = Levels.GetInstance().GetLevelsByTier(tier);

		// The iterator advances before it is read, so with 5 levels a tier uses slots 1, 2, 3, 4,
		// 0. Each tier needs at least one level, because its length is the modulo divisor.
		levelIterators[tier] = (levelIterators[tier]+1) % levelsBase.Length;

		int index = levelsSequence[tier][levelIterators[tier]];

		return levelsBase[index];
	}

	private static List<List<int>> levelsSequence;


}
