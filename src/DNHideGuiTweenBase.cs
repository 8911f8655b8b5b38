using UnityEngine;

/// <summary>
/// Runs when a state hides its view (DNGameState.RunHideGuiTweens): fades out the gui object on the
/// same GameObject.
/// </summary>
public class DNHideGuiTweenBase : MonoBehaviour
{
	public float delay;

	public virtual void Run()
	{
		DNGuiObject gui = GetComponent<DNGuiObject>();
		if (gui)
		{
			gui.RunHideWithAlphaAnim(delay);
		}
	}
}
