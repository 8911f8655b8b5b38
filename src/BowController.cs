/*
 * Drives the bow's frame animation through a two-state cycle. TryStretch starts a draw,
 * SetStretchPower shows how far it is pulled, and Fire or StopAiming return it to waiting.
 */
using UnityEngine;

public class BowController : DNGameObject
{
	public void Fire()
	{
		DNSoundManager.GetInstance().PlaySound("bow_shoot");
		state = State.WAIT_INPUT;
		frameAnimation.GotoAndPlay(0, 6);
	}
	private void Start()
	{
		frameAnimation = GetComponent<DNFrameAnimation>();
	}
	public void TryStretch()
	{
		// The stretch sound plays only on the change from WAIT_INPUT, so once per draw.
		if(state == State.WAIT_INPUT)
		{
			state = State.STRETCH;
			DNSoundManager.GetInstance().PlaySound("bow_stretch", 0.3f);
		}
	}
	private enum State
	{
		WAIT_INPUT,
		STRETCH,
	}
	private State state;
	private DNFrameAnimation frameAnimation;
	public void OnStartTransaction()
	{
		frameAnimation.GotoAndStop(15);
	}
	public void StopAiming()
	{
		state = State.WAIT_INPUT;
		frameAnimation.GotoAndStop(15);
	}
	public void Hide()
	{
		gameObject.SetActive(false);
	}
	public void Show()
	{
		gameObject.SetActive(true);
	}
	public void SetStretchPower(float percent)
	{
		// A percent of 0 shows frame 6, 0.5 shows frame 10 and 1 shows frame 14.
		frameAnimation.GotoAndStop(6 + Mathf.FloorToInt(8 * percent));
	}
	public void CancelStretch()
	{
		// frameAnimation is assigned in Start, so a call made before that is skipped.
		if(frameAnimation)
			frameAnimation.GotoAndStop(7);
	}
}
