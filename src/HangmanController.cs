/*
 * Runs one hanging character. Its health drains over time and under arrow hits until the rope is
 * cut or the health runs out, and the face sprite shows pain, rescue or death. Cutting the rope
 * through TryToDestroyRopeSegment calls Save, which stops the drain, removes the rope colliders
 * and hides the health bar and hint. UpdateLogic handles damage and the face, while Unity's Update
 * keeps the bar and hint on the head and hides the model once a saved character leaves the camera
 * view. SetRope and SetCamera must be called before rope lookups and that off-screen check.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class HangmanController : DNGameObject
{

    public bool inclineLeft;

    public BubbleHint bubbleHint;

	bool immortal;
	private float health = 1.0f;
	public HealthBarController healthBar;

	private bool saved;
	private List<GameObject> rope;
    private List<GameObject> ropeBottom = new List<GameObject>();

    public Rigidbody2D headBody;
    public SpriteRenderer face;
    public Sprite faceDamaged;
    public Sprite faceNormal;
    public Sprite faceDead;
    public Sprite faceHappy;

    public SpriteRenderer torso;
    public SpriteRenderer leftUpperHand;
    public SpriteRenderer rightUpperHand;

	/// <summary>
	/// Количество кусочков веревки.
	/// Если боди/хед и суставы стоят не так как должны, нужно поправить это число.
	/// </summary>
	[Range(4, 20)]
	public int ropeSegments = 10;


    /// <summary>
    /// Utils.AnyOf picks one of these on each hit the character survives.
    /// </summary>
    private List<string> crySounds = new List<string> { "cry_1", "cry_2", "cry_3", "cry_4", "cry_5", "cry_6", "cry_7" };// 7

	private bool alive = true;

	/// <summary>
	/// Time left to show the damaged face; a survived hit sets it to 0.5, UpdateFace counts it
	/// down, and it sits below zero when idle.
	/// </summary>
	private float painTime = -1.0f;

	public List<GameObject> allBodyPaths;


	public override void UpdateLogic(float dt)
	{
		base.UpdateLogic(dt);

		UpdateFace(dt);

        // The drain stops once the character is saved or dead. With dieSpeed near 0.06, full
        // health of 1.0 runs out after about 1 / 0.06 ≈ 16.7 units of dt.
        if (!saved && alive)
		{
			DoDamage(dt * dieSpeed);
		}

	}

    Vector3 healthBarOffset = new Vector3(50, 40);
    Vector3 bubbleHintOffset = new Vector3(-210, 90, -0.3f);

	private void Update()
	{
		if(healthBar)
		{
            // The bar and hint follow the head's rigidbody each frame, shifted by fixed offsets.
            healthBar.transform.localPosition = headBody.transform.localPosition + healthBarOffset;
        }

        if(bubbleHint && headBody)
        {
            bubbleHint.transform.localPosition = headBody.transform.localPosition + bubbleHintOffset;
        }

		// The hidden flag makes Hide run only once. The limits are 600 horizontally, and half the
		// screen height plus 100 vertically, from the culling camera.
		if(saved && !hidden)
		{
			if(Mathf.Abs(headBody.transform.position.x - cullingCamera.transform.localPosition.x) > 600 ||
				Mathf.Abs(headBody.transform.position.y - cullingCamera.transform.localPosition.y) > Constants.SCREEN_HEIGHT/2 + 100)
			{
				Hide();
			}
		}
	}

	private bool hidden;

	/// <summary>
	/// Полностью убрать его модельку, чтобы не убивались fps ценой спрятанного игроком, но оставить ему возможность порадоваться (при возращении камеры)
	/// </summary>
	public void Hide()
	{
		hidden = true;

		// Destroys every body part and leftover rope piece; the hidden flag also stops UpdateFace
		// from touching the destroyed face.
		foreach (var body in allBodyPaths)
		{
			Destroy(body);
		}

		foreach(var seg in ropeBottom)
		{
			Destroy(seg);
		}

		ropeBottom.Clear();
	}

    private void Start()
    {
        // Each character drains at 0.06, give or take 3%, so several characters on screen do not
        // die at the same moment.
        dieSpeed = 0.06f * Random.Range(0.97f, 1.03f);
    }

    public void SetZeroDieSpeed()
    {
        dieSpeed = 0;
    }

    float dieSpeed;

    private void DoDamage(float damage)
    {
        

		// Immortal and saved characters ignore every source of damage.
		if(immortal)
		{
			return;
		}

		if(saved)
		{
			return;
		}

		health -= damage;

		// Health is clamped at zero. OnLifeIsOver checks alive itself, so damage after death has
		// no further effect.
		if(health <= 0)
		{
			health = 0;
			OnLifeIsOver();
		}

		if(healthBar)
		{
			healthBar.SetProgress(health);
		}
	}

	public void SetRope(List<GameObject> rope)
	{
		this.rope = rope;
	}

	public bool IsItYourRopeSegment(GameObject rope_segment)
	{
		return rope.FindIndex((x) => x == rope_segment) != -1;
	}

	/// <summary>
	/// Завис?
	/// </summary>
	public bool TryToDestroyRopeSegment(GameObject rope_segment)
	{
		// Returns false for a saved character or for a segment not in this rope; otherwise it
		// saves the character, breaks the rope at that segment and returns true.
		if(saved)
		{
			return false;
		}

		int index = rope.FindIndex((x) => x == rope_segment);

		if(index != -1)
		{
			Save();
			Destroy(rope[index]);

			//верхние сегменты пусть пока остаются, они выглядят как будто он ставит руки
			for(int i=index-1; i >= 0; i--)
			{
				// Segments before the cut index go into ropeBottom, and the loop below fades them
				// out over 0.3 seconds and destroys them.
				ropeBottom.Add(rope[i]);
			}

			//сворачиваем поведение вертилета для сегментов ниже
			float value = Random.Range(0.05f, 0.2f);
			// Every segment after the cut gets the same light random mass, between 0.05 and 0.2.
			for(int i=index+1; i < rope.Count; i++)
			{
				rope[i].GetComponent<Rigidbody2D>().mass = value;
			}

			foreach(var bottomSeg in ropeBottom)
			{
				// The local copy gives each fade callback its own segment to destroy.
				var seg = bottomSeg;
				bottomSeg.GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() => Destroy(seg));
			}


			return true;
		}

		return false;
	}

	public void Rock()
	{
        // Random.Range with integer bounds gives 80 to 119, with a random sign. Every body part
        // gets the same velocity, so the body swings as one.
        Vector2 velocity = new Vector2(Random.Range(80, 120), 0) * (Random.value < 0.5f ? -1 : 1);

        foreach (var body in allBodyPaths)
        {
            body.GetComponent<Rigidbody2D>().velocity = velocity;
        }
    }

	public void Save()
	{
		foreach(var ropeSegment in rope)
		{
			// With its colliders gone, nothing collides with the rope after the rescue.
			Destroy(ropeSegment.GetComponent<Collider2D>());
		}

        saved = true;

        if (healthBar)
        {
            healthBar.Hide();
            // The fields are nulled so Update, DoDamage and the show and hide methods skip them
            // from then on.
            healthBar = null;
        }

        if(bubbleHint)
        {
            bubbleHint.Hide();
            bubbleHint = null;
        }
	}

	public bool IsSaved()
	{
		return saved;
	}

	private void OnLifeIsOver()
	{
		if(alive)
		{
			alive = false;
			painTime = -1;
			if(healthBar)
			{
                healthBar.Hide();
				healthBar = null;
			}
			DNSoundManager.GetInstance().PlaySoundOnce("die", 1);
			// The soul appears where the head is, found by adding this object's local position to
			// the head's.
			PlayState.GetInstance().SpawnSoul(headBody.transform.localPosition + transform.localPosition);
		}
	}

	public void OnArrowDamage(bool poisoned)
	{
        // Damage per hit is 0.15 in the tutorial, 1.0 when poisoned (fatal from any health), and
        // otherwise 0.4 scaled by the armor coefficient.
        bool isTutorial = PlayState.GetInstance().IsTutorial();

        if (isTutorial)
        {
            DoDamage(0.15f);
        }
        else  if(poisoned)
        {
            DoDamage(1.0f);
        }
        else
        {
            DoDamage(0.4f * GameData.GetInstance().GetArmorCoeff());
        }

		// Checked after the damage, so a killing hit skips the cry and the pain face.
		if(alive)
		{
			painTime = 0.5f;
			DNSoundManager.GetInstance().PlaySound(Utils.AnyOf(crySounds), 1);

			if(!saved)
			{
				PlayState.GetInstance().ReportChallengeAction(ChallengeAction.injureHangman, 0);
			}

            if(isTutorial && bubbleHint)
            {
                ShowBubbleHint();
            }
		}
	}

    private void ShowBubbleHint()
    {
        bubbleHint.gameObject.SetActive(true);
        bubbleHint.Show();
    }


	private Camera cullingCamera;

	public void SetCamera(Camera culling_camera)
	{
		cullingCamera = culling_camera;
	}

	private void UpdateFace(float dt)
	{
		if(hidden)
		{
			return;
		}

		if(!face)
		{
			return;
		}

		painTime -= dt;

		// The damaged face wins while painTime is positive. After that the face is happy if saved,
		// normal if alive and dead otherwise.
		if(painTime < 0)
		{
			if(alive)
			{
				if(saved)
				{
					face.sprite = faceHappy;
				}
				else
				{
					face.sprite = faceNormal;
				}
			}
			else
			{
				face.sprite = faceDead;
			}
		}
		else
		{
			face.sprite = faceDamaged;
		}
	}

	public void HideHealthBar()
	{
		if(healthBar)
		{
			healthBar.HideTemporary();
		}
	}

	public void ShowHealthBar()
	{
		if(healthBar)
		{
			healthBar.Show();
		}
	}

    public void ApplySkin()
    {
        int current = GameData.GetInstance().GetCurrentSkinID();
        // For skin 3, for example, the torso loads skins/skin_3/body_skin_3.
        var folder = "skins/skin_" + current + "/";

        torso.sprite = Resources.Load<Sprite>(folder + "body_skin_" + current);
        leftUpperHand.sprite = Resources.Load<Sprite>(folder + "hand_left_up_skin_" + current);
        rightUpperHand.sprite = Resources.Load<Sprite>(folder + "hand_right_up_skin_" + current);
    }

    public bool IsAlive()
    {
        return alive;
    }

    public void Immortal()
    {
        immortal = true;
        // healthBar must be assigned before this call; the bar is hidden because damage can no
        // longer change it.
        healthBar.gameObject.SetActive(false);
    }

    public void FastDie()
    {
        // Sets health directly to 0.7, without updating the health bar.
        this.health = 0.7f;
    }
}
