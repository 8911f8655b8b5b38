/*
 * Makes the cat react to an arrow shaft entering its trigger by playing its animation and a sound.
 * Each arrow object triggers the cat at most once, and a new reaction can start only after the
 * current one resets.
 */
using UnityEngine;
using DG.Tweening;
using System;
using System.Collections.Generic;

public class CatController : MonoBehaviour
{
	private bool activated;
	private DNFrameAnimation frameAnimation;
	private float activateTime;
	private List<GameObject> arrows = new List<GameObject>();
	private void Start()
	{
		frameAnimation = GetComponent<DNFrameAnimation>();
	}
	private void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.tag == "arrow_body" && !activated && !arrows.Contains(collision.gameObject))
		{
			arrows.Add(collision.gameObject);

			frameAnimation.frameTime = 0.07f;
			frameAnimation.GotoAndPlay(1);
			activated = true;
			activateTime = 0;
			DNSoundManager.GetInstance().PlaySound("cat", 0.7f);
		}
	}

	void Update()
	{
		// While the animation rests on its last frame, time accumulates; after more than 0.1 s the
		// cat returns to frame 0 and is armed again.
		if(frameAnimation.currentFrame == frameAnimation.frames.Length - 1)
		{
			activateTime += Time.deltaTime;

			if(activateTime > 0.1f)
			{
				frameAnimation.GotoAndStop(0);
				activated = false;
			}
		}
	}
}
