/*
 * Shows the localized rope hint and hides it 2.5 s after Show.
 */
using UnityEngine;
using UnityEngine.UI;

public class BubbleHint : MonoBehaviour
{
	public void Start()
	{
		GetComponentInChildren<Text>().text = DNStringManager.GetInstance().GetString("SHOOT_THE_ROPE_NOT_ME");
	}

	/// <summary>
	/// Show only restarts the countdown. The object must already be active, because Update runs
	/// only while it is.
	/// </summary>
	public void Show()
	{
		liveTime = 0f;
		showed = true;
	}

	private void Update()
	{
		if(showed)
		{
			liveTime += Time.deltaTime;

			if(liveTime > 2.5f) {
				showed = false;
				gameObject.SetActive(false);
			}
		}
	}
	public void Hide()
	{
		gameObject.SetActive(false);
	}

	private float liveTime;
	private bool showed;
}
