/*
 * Base for input-aware GUI objects: the pointer handlers return false, meaning not handled, and
 * the show, hide and handler hooks do nothing until a subclass overrides them.
 */
using UnityEngine;

public class DNGuiObject : DNGameObject   {
	public   bool			inputEnabled	= true;

	public virtual bool OnMouseDown(Vector2 pos) {
		return false;
	}
	public virtual bool OnMouseUp(Vector2 pos) {
		return false;
	}
	
	public virtual bool OnMouseMove(Vector2 pos) {
		return false;
	}
	
	public virtual void SetHandler(System.Action handler)
	{
	}

	public virtual void RunShowWithAlphaAnim(float delay = 0)
	{

	}

	public virtual void RunHideWithAlphaAnim(float delay = 0)
	{

	}

}//end DNGuiObject.cs
