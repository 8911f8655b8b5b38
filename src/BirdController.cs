/*
 * Scares a bird the first time an arrow shaft passes through it. The bird reports the scareBird
 * challenge action, plays its flight animation, flies away and hands its removal to the
 * out-of-bounds destructor.
 */
using UnityEngine;
using DG.Tweening;

public class BirdController : MonoBehaviour
{
	private void Start()
	{
		frameAnimation = GetComponent<DNFrameAnimation>();
	}
	private void OnTriggerEnter2D(Collider2D collision)
	{

		if(collision.tag == "arrow_body" && !activated)
		{
			PlayState.GetInstance().ReportChallengeAction(ChallengeAction.scareBird);
			frameAnimation.enabled = true;
			frameAnimation.frameTime = 0.03f;
			frameAnimation.Play();
			GetComponent<OutOfBoundsDestructorNoBody>().Activate();
			activated = true;

			// A mirrored bird (negative lossyScale.x) flies toward +x, otherwise toward -x. It
			// moves 2000 units sideways and 600 to 4000 up over 1.7 s.
			if(transform.lossyScale.x < 0)
			{
				transform.DOLocalMove(transform.localPosition + new Vector3(2000f, UnityEngine.Random.Range(600f, 4000f)), 1.7f).SetEase(Ease.InCirc);
			}
			else
			{
				transform.DOLocalMove(transform.localPosition + new Vector3(-2000f, UnityEngine.Random.Range(600f, 4000f)), 1.7f).SetEase(Ease.InCirc);
			}

			// Removing the collider, together with the activated flag, keeps the scare from
			// repeating.
			Destroy(GetComponent<Collider2D>());

			DNSoundManager.GetInstance().PlaySound("sparrow_fly", 0.8f);
		}
	}
	private bool activated;
	private DNFrameAnimation frameAnimation;
}
