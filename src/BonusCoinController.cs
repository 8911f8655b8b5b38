/*
 * Plays the coin sound on the coin's first collision only.
 */
using UnityEngine;
using DG.Tweening;

public class BonusCoinController : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D collision)
	{
		if(!wasSound)
		{
			DNSoundManager.GetInstance().PlaySoundOnce("coin", 0.5f);
			wasSound = true;
		}
	}
	private bool wasSound;
}
