using UnityEngine;

/// <summary>
/// Shows frames one after another on the object's SpriteRenderer, frameTime seconds each. Play
/// loops from the current frame; GotoAndPlay plays once up to a frame (the last by default).
/// </summary>
public class DNFrameAnimation : MonoBehaviour
{
	public Sprite[] frames;
	public float frameTime = 0.05f;
	public int currentFrame;

	private bool playing;
	private bool loop;
	private int lastFrame;
	private float time;
	private SpriteRenderer spriteRenderer;

	void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	public void Play()
	{
		playing = true;
		loop = true;
		lastFrame = frames.Length - 1;
		time = 0;
	}

	public void GotoAndPlay(int from)
	{
		GotoAndPlay(from, frames.Length - 1);
	}

	public void GotoAndPlay(int from, int to)
	{
		ShowFrame(from);
		playing = true;
		loop = false;
		lastFrame = Mathf.Clamp(to, 0, frames.Length - 1);
		time = 0;
	}

	public void GotoAndStop(int frame)
	{
		playing = false;
		ShowFrame(frame);
	}

	void Update()
	{
		if (!playing)
		{
			return;
		}

		time += Time.deltaTime;
		while (playing && time >= frameTime)
		{
			time -= frameTime;
			if (currentFrame < lastFrame)
			{
				ShowFrame(currentFrame + 1);
			}
			else if (loop)
			{
				ShowFrame(0);
			}
			else
			{
				playing = false;
			}
		}
	}

	private void ShowFrame(int frame)
	{
		currentFrame = Mathf.Clamp(frame, 0, frames.Length - 1);
		if (spriteRenderer)
		{
			spriteRenderer.sprite = frames[currentFrame];
		}
	}
}
