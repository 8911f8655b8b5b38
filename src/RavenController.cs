/*
 * Makes a raven fly off the first time an arrow body enters its trigger. It reports the scare to
 * the play state, plays its frame animation, flies 3000 units sideways and 300 up over 10 s, and
 * plays its sound.
 */
using UnityEngine;
using DG.Tweening;


public class RavenController : MonoBehaviour {

    private bool activated;

    private DNFrameAnimation frameAnimation;

    private void Start()
    {
        frameAnimation = GetComponent<DNFrameAnimation>();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "arrow_body" && !activated)
        {
            PlayState.GetInstance().ReportChallengeAction(ChallengeAction.scareBird, 0);
            frameAnimation.enabled = true;
            frameAnimation.frameTime = 0.04f;
            frameAnimation.Play();

            // Activated so the raven is destroyed once it leaves the camera area.
            GetComponent<OutOfBoundsDestructorNoBody>().Activate();
            activated = true;
            

            // A mirrored raven, with negative x scale, flies toward +x; an unmirrored one flies
            // toward -x.
            if(transform.lossyScale.x < 0)
            {
                transform.DOLocalMove(transform.localPosition + new Vector3(3000,300),10).SetEase(Ease.OutQuad);
            }
            else
            {
                transform.DOLocalMove(transform.localPosition + new Vector3(-3000,300),10).SetEase(Ease.OutQuad);
            }
            // Removing the collider, together with the activated flag, makes the scare count only
            // once.
            Destroy(GetComponent<Collider2D>());
            DNSoundManager.GetInstance().PlaySound(Sounds.RAVEN_FLY,0.7f);
        }
    }

}
