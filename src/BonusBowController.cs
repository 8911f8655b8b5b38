/*
 * When an arrow shaft enters, the bonus fires a new arrow from its own position and then fades
 * away through activate.
 */
using UnityEngine;
using DG.Tweening;

public class BonusBowController : BonusControllerBase
{
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(activated) return;

		if(collision.tag == "arrow_body")
		{
			DNSoundManager.GetInstance().PlaySound("bubble");
			float angle = Utils.GradToRad(transform.localRotation.eulerAngles.z);
			// Multiplying (cos, sin) by 1000 gives a speed of 1000 along the bonus's z rotation.
			PlayState.GetInstance().CreateArrow(transform.localPosition, new Vector2(Mathf.Cos(angle) * 1000f, Mathf.Sin(angle) * 1000f));

			activate();
		}
	}
}
