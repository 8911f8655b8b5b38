/*
 * Gives a sprite a short jelly wobble, stretching one axis while squashing the other, then removes
 * itself. Init must run before the first UpdateLogic.
 */
using UnityEngine;

public class Jellier : DNGameObject {


    SpriteRenderer sprite;
    float jellyScale;
    float speed;
    float origScale;

    public void Init(SpriteRenderer sprite, float speed, float scale)
    {
        jellyScale = scale;
        this.speed = speed;
        this.sprite = sprite;
        origScale = sprite.transform.localScale.x;
    }
	
    public override void UpdateLogic(float dt)
    {
        base.UpdateLogic(dt);
        float time = liveTime * speed;

        // The amplitude fades linearly from jellyScale to zero as time nears 3π. At a time of π/2,
        // delta is jellyScale × 5/6.
        float delta = Mathf.Sin(time) * jellyScale * (Mathf.PI * 3 - time) / (Mathf.PI * 3);

        sprite.transform.localScale = new Vector3(origScale + delta, origScale - delta);

        // Once time reaches 3π, the original scale is restored and the component removes itself.
        if (time >= Mathf.PI * 3)
        {
            sprite.transform.localScale = Vector3.one * origScale;
            if(this) Destroy(GetComponent<Jellier>());
        }
    }

}
