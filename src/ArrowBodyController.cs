/*
 * Handles collisions of the arrow's shaft and passes rope cuts and other contacts to the owning
 * ArrowController.
 */
using UnityEngine;

public class ArrowBodyController : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D collision)
	{
		OnCollision(collision.collider.tag, collision.gameObject);
	}
	private void OnCollision(string tag, GameObject obj)
	{
		if (tag == "rope" &&context.CanCutTheRope()) {
			context.OnSaveSomebody(PlayState.GetInstance().FindRopeOwner(obj));
			PlayState.GetInstance().KillRope(obj, context.GetSavedCount());
		}
		else if ("arrow_body" != tag) {

			// The rebound sound plays only while the arrow could still stick, and not for hits on
			// Untagged or body objects; other arrow shafts are ignored entirely.
			if (context.CanStickIn() && tag != "Untagged" && tag != "body") {
				DNSoundManager.GetInstance().PlaySound("rebound", 0.4f);
			}

			context.OnAnyContact();
		}
	}
	public ArrowController context;
}
