/*
 * Breaks the bottle when a rigidbody moving faster than 700 hits it: a glass sound plays, pieces
 * spawn and the bottle is destroyed. The flag guards against further contacts before the destroy
 * takes effect.
 */
using UnityEngine;
using DG.Tweening;

public class BottleController : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D collision)
	{
		if(!activated && collision.rigidbody) {
			if(collision.rigidbody.velocity.magnitude > 700f) {
				activated = true;
				DNSoundManager.GetInstance().PlaySound("break_glass", 0.6f);
				PlayState.GetInstance().CreateBottlePieces(transform.localPosition);
				Destroy(gameObject);
			}
		}
	}

	private bool activated;
}
