/*
 * A radio-style button: a press inside its hit box runs the callback only while it is not
 * selected. Selection itself is set from outside through Select, which swaps the selected and
 * deselected sprites and recolours the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class DNRadioButton : DNButtonBase   {
	private bool selected = false;

	public SpriteRenderer stateSelected;
	public SpriteRenderer stateDeselected;

	public Text text;

	public override bool OnMouseDown(Vector2 pos) {
		if(HitTestSmart(pos)) {
			// Pressing an already selected button still returns true, which consumes the input
			// without firing the callback.
			if(!selected && callback != null) {
				callback();
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Marks the button and changes its visuals and text colour; the caller decides which button
	/// in a group is selected.
	/// </summary>
	public void Select(bool selected) {
		this.selected = selected;
		if(!selected) {
			stateDeselected.enabled = true;
			stateSelected.enabled = false;
			text.color = Color.white;
		}else{
			stateDeselected.enabled = false;
			stateSelected.enabled = true;
			text.color = Utils.ToUnityColor(0x5E5862);
		}
	}

	protected override bool HitTestSmart(Vector2 pos) {
		if (!inputEnabled	|| !isActiveAndEnabled) {
			return false;
		}
		// The hit box is always sized from stateSelected's bounds, whichever state is shown.
		float halfWidth = stateSelected.bounds.size.x * hitZoneScaleX * stateSelected.transform.localScale.x * 0.5f;
		float halfHeight = stateSelected.bounds.size.y * hitZoneScaleY * stateSelected.transform.localScale.y * 0.5f;
	
		if(pos.x > transform.position.x - halfWidth && pos.x < transform.position.x + halfWidth && pos.y > transform.position.y - halfHeight && pos.y < transform.position.y + halfHeight) {
			return true;
		}
		return false;
	}

}//end DNRadioButton.cs
