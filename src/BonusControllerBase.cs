/*
 * Shared one-shot pickup. activate removes the collider, then grows the sprite to 1.2 scale and
 * fades it over 0.3 s before destroying the object.
 */
using UnityEngine;
using DG.Tweening;

public class BonusControllerBase: MonoBehaviour
{
	protected virtual void activate()
	{
		if(!activated) {
			activated = true;
			Destroy(GetComponent<Collider2D>());
			transform.DOScale(1.2f, 0.3f);
			GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).OnComplete(() => {
				Destroy(gameObject);
			});
		}
	}

	protected bool activated;
}
