/*
 * Makes a griffin play a sound, an animation and a small hop whenever an arrow head touches it.
 */
using UnityEngine;
using DG.Tweening;

public class GriffinController : MonoBehaviour {

    DNFrameAnimation frameAnimation;
	// Use this for initialization
	void Start () {
        frameAnimation = GetComponent<DNFrameAnimation>();
	}

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "arrow_head")
        {
            DNSoundManager.GetInstance().PlaySound("griffin", 0.4f);


            frameAnimation.GotoAndPlay(1);
            // Finishing any running tween first keeps hops from stacking.
            transform.DOComplete();
            transform.DOLocalJump(transform.localPosition, 18, 1, 0.4f);
        }
    }
}
