/*
 * A push button whose foreground is a UI Text label found on the icon object. Presses and releases
 * swap the up and down sprites and play the click and run the callback as the other up/down
 * buttons do. The show and hide methods fade both sprites and the label together.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;

public class DNButtonUpDownText : DNButtonBase   {
	public SpriteRenderer stateUp;
	public SpriteRenderer stateDown;
	public GameObject icon;
	Text label;

	protected bool selected = false;

	public override void Init () {
		// label stays null until Init runs, and both fade methods dereference it, so Init must
		// come before them.
		label = icon.GetComponent<Text>();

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

		if(pos.x > transform.position.x - halfWidth && pos.x < transform.position.x + halfWidth && pos.y > transform.position.y - halfHeight && pos.y < transform.position.y + halfHeight) {
			return true;
		}
		return false;
	}

	public override void RunShowWithAlphaAnim(float delay) {

		// Alpha is reset to 0 first so each show starts from invisible and reaches full opacity
		// 0.3 s after the delay.
		stateUp.color = new Color(1, 1, 1, 0);
		stateUp.DOFade(1, 0.3f).SetDelay(delay);

		stateDown.color = new Color(1, 1, 1, 0);
		stateDown.DOFade(1, 0.3f).SetDelay(delay);


		label.color = new Color(1, 1, 1, 0);
		label.DOFade(1, 0.3f).SetDelay(delay);

	
	}

	public override void RunHideWithAlphaAnim(float delay) {
		// Pending tweens are killed so this fade-out, which starts 0.1 s after the delay, is not
		// overridden by an earlier fade.
		stateUp.DOKill();
		stateUp.DOFade(0, 0.3f).SetDelay(delay + 0.1f);

		stateDown.DOKill();
		stateDown.DOFade(0, 0.3f).SetDelay(delay + 0.1f);

		label.DOKill();
		label.DOFade(0, 0.3f).SetDelay(delay + 0.1f);


	}

}//end DNButtonUpDownText.cs
