/*
 * Cuts a touched rope while ArrowController still allows cutting, crediting the rope's owner
 * before PlayState kills the rope.
 */
using UnityEngine;

public class ArrowRopeDestructorController : MonoBehaviour
{
	private void OnCollision(string tag, GameObject obj)
	{
		if (tag == "rope" && context.CanCutTheRope()) {
			context.OnSaveSomebody(PlayState.GetInstance().FindRopeOwner(obj));
			PlayState.GetInstance().KillRope(obj, context.GetSavedCount());
		}
	}
	public ArrowController context;
}
