using UnityEngine;

/// <summary>
/// Runs when a view opens: fades in the gui object on the same GameObject. Subclasses such as
/// DNLocalizator do their own work instead.
/// </summary>
public class DNShowGuiTweenBase : MonoBehaviour
{
	public float delay;

	public virtual void Run()
	{
		DNGuiObject gui = GetComponent<DNGuiObject>();
		if (gui)
		{
			gui.RunShowWithAlphaAnim(delay);
		}
	}
}
