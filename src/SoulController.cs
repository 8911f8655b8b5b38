/*
 * Moves a winged soul: it fades in, then rises 250 units per second while swaying 40 units either
 * side of the x set by SetX. It tilts toward its motion, flaps its wings and destroys itself after
 * 5 s, about 1250 units up.
 */
using UnityEngine;
using DG.Tweening;

public class SoulController : MonoBehaviour
{ 
   public SpriteRenderer leftWing;
   public SpriteRenderer rightWing;
   public SpriteRenderer body;

   private Vector3 previousPos;

   private const float velY = 250;

   private float x;
   private float liveTime;

   private void Start()
   {
       SpriteRenderer[] renderers = GetComponentsInChildren<SpriteRenderer>();
       foreach(SpriteRenderer sr in renderers)
       {
           sr.color = new Color(1,1,1,0);
           sr.DOFade(1,0.5f);
       }
   }

   void Update()
   {
       liveTime += Time.deltaTime;
       previousPos = transform.localPosition;
       transform.localPosition = new Vector3(x + Mathf.Sin(liveTime * 3f) * 40f, transform.localPosition.y + Time.deltaTime * velY, -0.55f);
       Vector3 dif = transform.localPosition - previousPos;
       // Halving the sideways change softens the tilt caused by the sway.
       dif.x *= 0.5f;
       transform.localRotation = Quaternion.Euler(0, 0, Utils.RadToGrad(Mathf.Atan2(dif.y, dif.x)) - 90);

       // The wings flap in mirror at the same rate, up to 15 degrees each way.
       leftWing.transform.localRotation = Quaternion.Euler(0, 0, Mathf.Sin(liveTime * 18) * 15);
       rightWing.transform.localRotation = Quaternion.Euler(0, 0, Mathf.Sin(liveTime * 18) * -15);

       if(liveTime > 5)
       {
           Destroy(gameObject);
       }
   }

    public void SetX(float x)
    {
        this.x = x;
    }
}
