/*
 * A button that acts on the press itself and has no pressed state: a touch inside the hit box
 * plays the click sound and runs any callback.
 */
using UnityEngine;
using UnityEngine.Events;

public class DNFlatButton : DNButtonBase   {
	protected bool selected = false;

	public   SpriteRenderer picture;

	public override void Init () {
		// Replaces any Inspector-assigned picture with the renderer on this object; the hit box
		// reads its bounds.
		picture = gameObject.GetComponent<SpriteRenderer>();
	}

	public override bool OnMouseDown(Vector2 pos) {
		if(HitTestSmart(pos)) {
			// The click sounds even when no callback is set.
			DNSoundManager.GetInstance().PlaySound("click");
			if(callback != null) {
				callback();
			}
			return true;
		}
		return false;
	}

	

	protected override bool HitTestSmart(Vector2 pos) {
		if (!inputEnabled	|| !isActiveAndEnabled) {
			return false;
		}
		float widthHit = picture.bounds.size.x * hitZoneScaleX * picture.transform.localScale.x;
		float heightHit = picture.bounds.size.y * hitZoneScaleY * picture.transform.localScale.y;
	
		if(pos.x > transform.position.x - widthHit && pos.x < transform.position.x + widthHit && pos.y > transform.position.y - heightHit && pos.y < transform.position.y + heightHit) {
			return true;
		}
		return false;
	}

}//end DNFlatButton.cs
