/*
 * A press-and-release sound toggle: a press inside the hit box shows the down sprite, and a
 * release inside it after such a press plays the click, runs any callback, flips the sound setting
 * and swaps the on/off icon. Init must run first, because it shows the icon that matches the
 * stored sound setting and fills curIcon, which the fade animations use so that only the visible
 * icon is faded.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class DNButtonSound : DNButtonBase   {
	public SpriteRenderer stateUp;
	public SpriteRenderer stateDown;
	public SpriteRenderer soundOff;
	public SpriteRenderer soundOn;

	/// <summary>
	/// Whichever of soundOn or soundOff is currently enabled; the show and hide fades touch only
	/// this one, so the hidden icon keeps its alpha.
	/// </summary>
	SpriteRenderer curIcon;

	protected bool selected = false;

	public override void Init () {

		soundOff.transform.localPosition += new Vector3(0, 0, -0.01f);
		soundOn.transform.localPosition += new Vector3(0, 0, -0.01f);

		if (GameData.GetInstance().IsSoundOn()) {
			soundOn.enabled = true;
			soundOff.enabled = false;
			curIcon = soundOn;
		} else {
			curIcon = soundOff;
			soundOn.enabled = false;
			soundOff.enabled = true;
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
		// A release counts only when the press also began on this button; releasing elsewhere just
		// restores the up sprite without toggling.
		if(selected && HitTestSmart(pos)) {
			if(callback != null) {
				DNSoundManager.GetInstance().PlaySound("click");
				callback();
			}
			ToggleSound();
			Select(false);
			return true;
		}
		else if (selected) {
			Select(false);
		}

		return false;
	}

	/// <summary>
	/// Flips the manager's setting and both icon renderers separately, then points curIcon at
	/// whichever icon is now visible so later fades act on it.
	/// </summary>
	void ToggleSound() {
		DNSoundManager.GetInstance().SetSoundEnabled(!DNSoundManager.GetInstance().IsSoundEnabled());
		soundOn.enabled = !soundOn.enabled;
		soundOff.enabled = !soundOff.enabled;

		curIcon = soundOn.enabled ? soundOn : soundOff;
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
		stateUp.color = new Color(1, 1, 1, 0);
		stateUp.DOFade(1, 0.3f).SetDelay(delay);

		stateDown.color = new Color(1, 1, 1, 0);
		stateDown.DOFade(1, 0.3f).SetDelay(delay);

		curIcon.color = new Color(1, 1, 1, 0);
		curIcon.DOFade(1, 0.3f).SetDelay(delay);
	}

	public override void RunHideWithAlphaAnim(float delay) {
		// DOKill stops tweens still running on each sprite, such as an unfinished show fade,
		// before the fade-out starts 0.1 s after the given delay.
		stateUp.DOKill();
		stateUp.DOFade(0, 0.3f).SetDelay(delay + 0.1f);
	
		stateDown.DOKill();
		stateDown.DOFade(0, 0.3f).SetDelay(delay + 0.1f);

		curIcon.DOKill();
		curIcon.DOFade(0, 0.3f).SetDelay(delay + 0.1f);
	}

}//end DNButtonSound.cs
