using UnityEngine;

/// <summary>
/// One segment per upgrade level (4 in all); the first level ones are lit.
/// </summary>
public class UpgradesBar : MonoBehaviour
{
	public SpriteRenderer[] segments;

	public void SetValue(int level)
	{
		for (int i = 0; i < segments.Length; i++)
		{
			segments[i].enabled = i < level;
		}
	}
}
