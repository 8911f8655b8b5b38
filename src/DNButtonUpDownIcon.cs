/*
 * A push button like the up/down container, but with an optional sprite icon that drops 3 local
 * units while pressed and fades with the state sprites. Init records the icon's rest and pressed
 * positions, so it must run before Select or the fades. Every icon access is guarded, so the
 * button also works without an icon.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class DNButtonUpDownIcon : DNButtonBase   {
	public SpriteRenderer stateUp;
	public SpriteRenderer stateDown;
	public SpriteRenderer icon;

	protected bool selected = false;

	/// <summary>
	/// Rest position of the icon, captured in Init after z is set to -0.01.
	/// </summary>
	Vector3 iconUpOffset;
	Vector3 iconDownOffset;

	public override void Init () {
		if(icon)
		{
			icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, -0.01f);
			iconUpOffset = icon.transform.localPosition;
			// Pressed position: a rest of (10, 5, -0.01) becomes (10, 2, -0.01), since the
			// two-argument Vector3 constructor leaves z at 0 and so z is unchanged.
			iconDownOffset = iconUpOffset + new Vector3(0, -3);
		}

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
		// The callback fires only if the press started on this button; otherwise the sprites and
		// icon just return to rest.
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
			if(icon)
			{
				icon.transform.localPosition = iconDownOffset;
			}
		}else{
			stateDown.enabled = false;
			stateUp.enabled = true;
			if(icon)
			{
				icon.transform.localPosition = iconUpOffset;
			}
		}
	}

	protected override bool HitTestSmart(Vector2 pos) {
		if (!inputEnabled	|| !isActiveAndEnabled) {
			return false;
		}
		float halfWidth = stateUp.bounds.size.x * hitZoneScaleX * stateUp.transform.localScale.x * 0.5f;
		float halfHeight = stateUp.bounds.size.y * hitZoneScaleY * stateUp.transform.localScale.y * 0.5f;
	
		if(pos.x > transform.position.x - halfWidth && pos.x < transform.position.x + halfWidth && pos.y > transform.position.y - halfHeight && pos.y < transform.position.y + halfHeight) {
			return true;
		}
		return false;
	}

	public override void RunShowWithAlphaAnim(float delay) {

		stateUp.color = new Color(1, 1, 1, 0);
		stateUp.DOFade(1, 0.3f).SetDelay(delay);

		stateDown.color = new Color(1, 1, 1, 0);
		stateDown.DOFade(1, 0.3f).SetDelay(delay);

		if(icon)
		{
			icon.color = new Color(1, 1, 1, 0);
			icon.DOFade(1, 0.3f).SetDelay(delay);

		}
	}

	public override void RunHideWithAlphaAnim(float delay) {
		// Running tweens are stopped first so a show fade cannot keep raising alpha while this
		// fade-out, delayed by delay plus 0.1 s, lowers it.
		stateUp.DOKill();
		stateUp.DOFade(0, 0.3f).SetDelay(delay + 0.1f);
		stateDown.DOKill();
		stateDown.DOFade(0, 0.3f).SetDelay(delay + 0.1f);
		if(icon)
		{
			icon.DOKill();
			icon.DOFade(0, 0.3f).SetDelay(delay + 0.1f);
		}
	}

}//end DNButtonUpDownIcon.cs
