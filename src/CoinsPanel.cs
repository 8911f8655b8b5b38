using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's coins; starts with GameData's count.
/// </summary>
public class CoinsPanel : MonoBehaviour
{
	public Text text;

	void Awake()
	{
		SetValue(GameData.GetInstance().GetCoins());
	}

	public void SetValue(int coins)
	{
		text.text = coins.ToString();
	}
}
