/*
 * Strip showing coin progress toward 200 as text such as 150/200. It caches the coin count and
 * rewrites the text only when GameData reports a different value.
 */
using UnityEngine;

public class LineToGo : LineMessageBase
{
    public GameObject textObject;

    private int coins = 0;

    public override void Init()
    {
        coins = GameData.GetInstance().GetCoins();
        UpdateText();
    }

    void UpdateText()
    {
        textObject.GetComponent<UnityEngine.UI.Text>().text = coins + "/" + 200;
    }

    void Update()
    {
        if (coins != GameData.GetInstance().GetCoins())
        {
            coins = GameData.GetInstance().GetCoins();
            UpdateText();
        }
    }
}
