/*
 * Drives one arrow. FixedUpdate steers its Rigidbody2D along its velocity until the first contact,
 * and Update reveals the arrow, records its velocity, ages it once stuck and culls it off screen.
 * The head and shaft scripts report contacts here. The Can* checks use the shared flags and the
 * saved pre-impact speed to choose between cutting a rope, injuring, sticking on a hinge and
 * rebounding.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ArrowController : MonoBehaviour
{
	public void SetCamera(Camera cam)
	{
		cullingCamera = cam;
	}
	private bool WasBodyContact()
	{
		return wasBodyContact;
	}
	public void onKillRope()
	{
		// Slows the arrow by 15% for each rope it cuts; any nonzero ropesKilled then blocks
		// CanInjure.
		body.velocity *= 0.85f;
		ropesKilled ++;
	}

	public void ResumeFly()
	{
		body.velocity = lastVelocity;
	}
	public void OnAnyContact()
	{
		wasAnyContact = true;
		ReduceMass();
	}

	public void TryStickIn(Rigidbody2D another_body, bool soft, string tag)
	{
		// On success the hinge pins the arrow to another_body and the collider becomes a trigger.
		// The tag is cleared, so handlers that match on the arrow's tag stop reacting to it.
		if(CanStickIn()) {
			HingeJoint2D h = body.GetComponent<HingeJoint2D>();
			h.enabled = true;
			h.connectedBody = another_body;
			isStickIn = true;
			body.GetComponent<BoxCollider2D>().isTrigger = true;
			body.gameObject.tag = "Untagged";

			if(soft)
			{
				JointAngleLimits2D l = new JointAngleLimits2D();
				l.min = -5f;
				l.max = 5f;
				h.limits = l;
			}
			else
			{
				JointAngleLimits2D l = new JointAngleLimits2D();
				l.min = -8f;
				l.max = 8f;
				h.limits = l;
			}

			switch(tag)
			{
				case "static_wood_back":
				case "static_wood_front":
				case "dynamic_wood":
					DNSoundManager.GetInstance().PlaySound("stick_in_wood", 1.0f);
					break;
				case "body":
					DNSoundManager.GetInstance().PlaySound(bodySounds.AnyOf(), 1.0f);
					break;
				case "island":
					DNSoundManager.GetInstance().PlaySound("stick_in_wood", 1.0f);
					break;
			}

			// A null another_body leaves the hinge anchored in world space, so the arrow is also
			// stopped dead.
			if(another_body == null)
				body.velocity = new Vector3(0f, 0f, 0f);
		}
	}
	public bool WasAnyContact()
	{
		return wasAnyContact;
	}
	public void OnContactWithManBody(Rigidbody2D body)
	{
		wasBodyContact = true;
	}
	public void CalcDirection(bool forced = false)
	{
		// Steering stops after the first contact or once stuck, which lets physics tumble the
		// arrow freely.
		if(wasAnyContact || isStickIn)
			return;

		float a = body.rotation;
		float b = Utils.RadToGrad(Mathf.Atan2(body.velocity.y, body.velocity.x));
		float d = Mathf.DeltaAngle(a, b);

		if(forced)
		{
			body.rotation = b;
			return;
		}


		// The angular velocity is set so that one fixed step turns at most 10 degrees. With d = 25
		// and a 0.02 s step it is 500 deg/s, turning 10 degrees; with d = 4 it is 200, which
		// closes the gap in a single step.
		if(Mathf.Abs(d) > 10f)
		{
			if(d < 0)
				body.angularVelocity = -10f / Time.fixedDeltaTime;
			else
				body.angularVelocity = +10f / Time.fixedDeltaTime;
		}
		else
		{
			body.angularVelocity = d / Time.fixedDeltaTime;
		}
	}
	void Start()
	{
		arrowBodySprite.enabled = false;
		arrowHeadSprite.enabled = false;
	}
	void FixedUpdate()
	{
		CalcDirection();
	}

	void Update()
	{
		// Runs once. Start hid both sprites, so the arrow appears from its first Update, and only
		// then does the collider stop being a trigger.
		if(!visible)
		{
			visible = true;
			arrowBodySprite.enabled = true;
			arrowHeadSprite.enabled = true;
			body.GetComponent<Collider2D>().isTrigger = false;
		}

		// stickInTime grows only until the 0.35 s limit. After that the rope destructor and the
		// collider are removed once and the timer stays frozen, so CanCutTheRope keeps returning
		// false.
		if(isStickIn && !optimizationMade)
		{
			stickInTime += Time.deltaTime;

			if(stickInTime > maxStickInLiveTime)
			{
				optimizationMade = true;
				body.collisionDetectionMode = CollisionDetectionMode2D.Discrete;
				Destroy(ropeDestructor.gameObject);
				Destroy(body.GetComponent<Collider2D>());
			}
		}

		float border = 40f;
		// Saved every frame so that contact handlers, which run in the physics step before the
		// next Update, judge the speed from before the impact; ResumeFly also restores this value.
		lastVelocity = body.velocity;
	
		// The arrow is culled when it is more than 540 units sideways from the camera or more than
		// half a screen height plus 40 below it; there is no upper bound.
		if(Mathf.Abs(body.transform.position.x-cullingCamera.transform.localPosition.x) > (500f + border)
			|| body.transform.position.y-cullingCamera.transform.localPosition.y < (-Constants.SCREEN_HEIGHT/2f - border)
		)
		{
			PlayState.GetInstance().DestroyArrow(this);
		}

		UpdateMass();
	}
	public void TryToPlayReboundSound()
	{
		if(!wasReboundSound && lastVelocity.magnitude >= 800f)
		{
			wasReboundSound = true;
			DNSoundManager.GetInstance().PlaySound("rebound", 0.6f);
		}
	}
	public bool CanStickIn()
	{
		if(isStickIn)
			return false;
		if(wasAnyContact)
			return false;

		return lastVelocity.magnitude >= 800f;
	}

	public bool CanCutTheRope()
	{
		if(isStickIn)
			return stickInTime < maxStickInLiveTime;

		return true;
	}
	public bool CanInjure()
	{
		if(isStickIn)
			return false;
		if(wasInjure)
			return false;

		if(ropesKilled != 0)
			return false;

		// A clean first hit injures from speed 300 up, but after a bounce it needs 800. At speed
		// 500 a fresh arrow injures and a rebounded one does not.
		if(wasAnyContact)
			return lastVelocity.magnitude >= 800f;
		else {
			return lastVelocity.magnitude >= 300f;
		}
	}

	public void SetVelocity(Vector2 velocity)
	{
		body.velocity = velocity;
		CalcDirection(forced:true);
	}
	public void OnDoInjure()
	{
		wasInjure = true;
	}
	public void OnSaveSomebody(HangmanController hangman)
	{
		if(hangman == null)
			return;

		// Each hangman counts once, however many of its ropes this arrow cuts; null owners are
		// ignored.
		if(!hangmans.Contains(hangman))
		{
			hangmans.Add(hangman);
			savesCount ++;
		}
	}
	public int GetSavedCount()
	{
		return savesCount;
	}

	public void OnHeadContact(string tag, GameObject obj, Rigidbody2D another_body)
	{
		switch(tag)
		{
			case "rope":
			{
				if(CanCutTheRope()) {
					OnSaveSomebody(PlayState.GetInstance().FindRopeOwner(obj));
					PlayState.GetInstance().KillRope(obj, GetSavedCount());
				}
			}break;
			
			case "body":
			{
				if(CanInjure()) {
					obj.transform.parent.GetComponent<HangmanController>().OnArrowDamage(PlayState.GetInstance().IsPoisonedArrows());
					OnDoInjure();
				}
				TryStickIn(another_body, true, tag);
			}break;

			case "dynamic_wood":
			case "static_wood_back":
			case "static_wood_front":
			case "island":
			{
				TryStickIn(another_body, false, tag);
			}break;

			case "static_brick":
			{
				TryToPlayReboundSound();
			}break;
		}
	}

	public void ReduceMass()
	{
	}
	private void UpdateMass()
	{
		reduceMassCounter --;

		if(reduceMassCounter == 0)
		{
			body.mass = 0.7f;
		}
	}
	public bool WillNotSave()
	{
		if(isStickIn && stickInTime > 2f)
			return true;

		return false;
	}
	private List<string> bodySounds = new List<string>() {"stick_in_body_1","stick_in_body_2","stick_in_body_3"};
	private bool wasAnyContact;
	private bool wasBodyContact;
	private int savesCount;
	private int ropesKilled;

	private Camera cullingCamera;
	private bool isStickIn;

	private float stickInTime;
	private const float maxStickInLiveTime = 0.35f;
	private bool wasInjure;
	private List<HangmanController> hangmans = new List<HangmanController>();

	public Rigidbody2D body;
	public Collider2D ropeDestructor;
	public SpriteRenderer arrowBodySprite;
	public SpriteRenderer arrowHeadSprite;

	private bool visible;
	private bool optimizationMade;
	private bool wasReboundSound;

	private Vector2 lastVelocity = Vector2.zero;
	private int reduceMassCounter = -1;
}
