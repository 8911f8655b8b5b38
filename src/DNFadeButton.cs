/*
 * A button that tints its own sprite grey while pressed and fires its callback when a release
 * inside the hit box follows a press on it. Init must run first to fetch the SpriteRenderer used
 * both for tinting and for the hit box.
 */
using UnityEngine;
using UnityEngine.Events;

public class DNFadeButton : DNButtonBase   {
	protected bool selected = false;

	protected SpriteRenderer picture;

	public string textID;

	protected UnityEngine.UI.Text label;

	public override void Init () {
		picture = gameObject.GetComponent<SpriteRenderer>();
	

	}

	public override bool OnMouseDown(Vector2 pos) {
		if(HitTestSmart(pos)) {
			Select(true);
		
			return true;
		}
		return false;
	}

	public override bool OnMouseUp(Vector2 pos) {
		// Selection is read and cleared before the hit test, so the tint resets on every release,
		// inside the hit box or outside it.
		bool wasSelected = selected;
		Select(false);
		if(wasSelected && HitTestSmart(pos)) {
			if(callback != null) {
				callback();
			}
			return true;
		}
		return false;
	}

	void Select(bool selected) { 
		this.selected = selected;
		if(selected) {
			// Renderer.material gives this renderer its own material instance, so the grey tint
			// affects only this button.
			picture.material.color = Color.gray;
		}else{
			picture.material.color = Color.white;
		}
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

}//end DNFadeButton.cs
