/*
 * Coin-progress strip entry. It is shown while coins are below 200, and once a line exists, a
 * changeGold event hides it 0.4 s later if coins have reached 200.
 */
using UnityEngine;

public class MessageToGo : MessageBase
{

    public MessageToGo()
    {
        assetName = AssetNames.LINE_TOGO;
    }

    public override bool NeedShow()
    {
        return GameData.GetInstance().GetCoins() < 200;
    }

    public override void HangleMessage(MessageResolver.Event e)
    {

        if (e == MessageResolver.Event.changeGold && line)
        {
            if(GameData.GetInstance().GetCoins() >= 200)
            {
                resolver.HideLine(line,null,0.4f);
            }
        }
    }

}
