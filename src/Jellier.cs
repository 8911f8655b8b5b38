using UnityEngine;

public class Jellier : DNGameObject {


    SpriteRenderer obj;
    float jellyScale;
    float speed;
    float origScale;

    public void Init(SpriteRenderer ob, float speed, float scale)
    {
        jellyScale = scale;
        this.speed = speed;
        obj = ob;
        origScale = obj.transform.localScale.x;
    }
	
    public override void UpdateLogic(float dt)
    {
        base.UpdateLogic(dt);
        float time = liveTime * speed;

        float delta = Mathf.Sin(time) * jellyScale * (Mathf.PI * 3 - time) / (Mathf.PI * 3);

        obj.transform.localScale = new Vector3(origScale + delta, origScale - delta);

        if (time >= Mathf.PI * 3)
        {
            obj.transform.localScale = Vector3.one * origScale;
            if(this) Destroy(GetComponent<Jellier>());
        }
    }

}
