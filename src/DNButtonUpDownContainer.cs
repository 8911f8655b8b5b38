/*
 * A push button built from an up sprite and a down sprite: a press inside the hit box shows the
 * down sprite, and a release inside it while still pressed plays the click, runs any callback and
 * restores the up sprite.
 */
using UnityEngine;
using UnityEngine.Events;

public class DNButtonUpDownContainer : DNButtonBase   {
	public SpriteRenderer stateUp;
	public SpriteRenderer stateDown;
	public GameObject icon;

	protected bool selected = false;

	public override void Init () {


		// Only the icon's z changes, to -0.01; its x and y keep their scene values.
		icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, -0.01f);

		Select(false);
	}

	public override bool OnMouseDown(Vector2 pos) {
		if(HitTestSmart(pos)) {
			Select(true);
	
			return true;
		}
		return false;
	}

	public override bool OnMouseUp(Vector2 pos) {
		if(selected && HitTestSmart(pos)) {
			if(callback != null) {
				DNSoundManager.GetInstance().PlaySound("click");
				callback();
			}
			Select(false);
			return true;
		}
		else if (selected) {
			Select(false);
		}


		return false;
	}

	void Select(bool selected) { 
		this.selected = selected;
		if(selected) {
			stateDown.enabled = true;
			stateUp.enabled = false;
		}else{
			stateDown.enabled = false;
			stateUp.enabled = true;
		}
	}

	protected override bool HitTestSmart(Vector2 pos) {

		if (!inputEnabled	|| !isActiveAndEnabled) {
			return false;
		}
		float halfWidth = stateUp.bounds.size.x * hitZoneScaleX * stateUp.transform.localScale.x * 0.5f;
		float halfHeight = stateUp.bounds.size.y * hitZoneScaleY * stateUp.transform.localScale.y * 0.5f;
	
		// The box is centred on this object and uses strict comparisons: with a stateUp bounds
		// width of 4, hitZoneScaleX 1 and local scale 1, halfWidth is 2, so x hits only strictly
		// between centre-2 and centre+2.
		if(pos.x > transform.position.x - halfWidth && pos.x < transform.position.x + halfWidth && pos.y > transform.position.y - halfHeight && pos.y < transform.position.y + halfHeight) {
			return true;
		}
		return false;
	}

}//end DNButtonUpDownContainer.cs
