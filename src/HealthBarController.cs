/*
 * Runs a health bar that appears and disappears through DOTween scale tweens and shows progress by
 * sliding its green bar sideways.
 */
using UnityEngine;
using DG.Tweening;

public class HealthBarController : MonoBehaviour
{
	public SpriteRenderer greenBar;

	public void HideTemporary()
	{
        transform.localScale = Vector3.zero;
    }

	public void Show()
	{
		transform.DOScale(0.8f, 0.35f);
	}

	public void Hide()
	{
		SetProgress(0);
		transform.DOScale(0, 0.35f).OnComplete(() => gameObject.SetActive(false));
	}

	public void SetProgress(float progress)
	{
		// The shift is divided by 0.8, the scale Show uses. Progress 0.5 moves the bar left by 0.5
		// × width / 0.8.
		greenBar.transform.localPosition = new Vector3((-(1-progress) * greenBar.bounds.size.x) / 0.8f, 0, greenBar.transform.localPosition.z);
	}


}
