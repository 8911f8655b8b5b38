/*
 * Base for the stacked strips. It holds the message that created the strip, the resolver that lays
 * it out and the asset path it came from, and it sizes its background to a fixed 1000 by 140 area.
 */
using UnityEngine;

public class LineMessageBase : DNGameObject
{
    protected MessageBase message;
    protected MessageResolver resolver;

    public SpriteRenderer background;

    private string assetName;

    public void InitBackground(Color color)
    {
        // Scale is the target size divided by the sprite rect size, so a 500 by 70 rect gets a
        // scale of (2, 2).
        background.transform.localScale = new Vector3(1000 / background.sprite.rect.width, 140 / background.sprite.rect.height);

        background.color = color;
    }

    public void SetMessage(MessageBase mess)
    {
        message = mess;
    }

    public void SetResolver(MessageResolver res)
    {
        resolver = res;
    }

    public void SetAssetName(string asset)
    {
        assetName = asset;
    }

    public string GetAssetName()
    {
        return assetName;
    }

    public MessageBase GetMessage()
    {
        return message;
    }

    public virtual void Deactivate()
    {
    
    }
}
