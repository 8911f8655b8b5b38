/*
 * The play field. It shows one level at a time from Levels, lets the player drag back from the bow
 * and release to shoot, frees hangmen whose rope is cut and scrolls to the next level from Balance
 * once all of a level are free. A hangman's death ends the game (LoseState), or, in challenge mode,
 * fails the challenge; a challenge's goal reached completes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayState : DNGameState
{
	public BowController bow;
	public Text scoreText;
	public SpriteRenderer hand;

	private enum InitType
	{
		endless,
		challenge
	}

	private static InitType initType = InitType.endless;
	private static int challengeNumber;
	private static PlayState g_instance;

	private const float MIN_DRAG = 30f;
	private const float MAX_DRAG = 300f;
	private const float MIN_ARROW_SPEED = 1200f;
	private const float MAX_ARROW_SPEED = 3000f;
	private const float ROPE_START = 40f;
	private const float ROPE_SEGMENT_LENGTH = 30f;

	private Camera objectsCamera;
	private Level currentTemplate;
	private Level currentLevel;
	private List<HangmanController> hangmen = new List<HangmanController>();
	private List<HangmanController> levelHangmen = new List<HangmanController>();
	private ChallengeBase challenge;
	private int specialLevelsPeriod;
	private Func<Level, bool> specialLevelRule;
	private int levelsChosen;

	private int score;
	private int rounds;
	private bool roundStarted;
	private bool gameOver;
	private bool aiming;
	private Vector2 aimStart;
	private DNTimer handTimer;

	public static void SetEndlessInitType()
	{
		initType = InitType.endless;
	}

	public static void SetChallengeInitType(int number)
	{
		initType = InitType.challenge;
		challengeNumber = number;
	}

	public static PlayState GetInstance()
	{
		return g_instance;
	}

	/// <summary>
	/// Endless play waits for LoadFirstLevel and StartRound; a challenge starts at once.
	/// </summary>
	public override void Init()
	{
		g_instance = this;
		objectsCamera = GameObject.FindGameObjectWithTag("objects_camera").GetComponent<Camera>();
		hand.gameObject.SetActive(false);

		if (initType == InitType.challenge)
		{
			challenge = new Challenges().all[challengeNumber];
			challenge.OnRun();
			LoadFirstLevel();
			StartRound();
		}
		UpdateScore();
	}

	public void LoadFirstLevel()
	{
		ShowLevel(FirstLevel(), Vector3.zero);
		objectsCamera.transform.position = CameraPosition(currentLevel);
	}

	/// <summary>
	/// The first game shows the tutorial over its level.
	/// </summary>
	public void StartRound()
	{
		roundStarted = true;
		foreach (HangmanController h in levelHangmen)
		{
			h.ApplySkin();
		}
		if (IsTutorial())
		{
			DNStateManager.GetInstance().PushState("prefabs/states/tutorialanimationstate");
		}
	}

	/// <summary>
	/// A new endless round on a new first level.
	/// </summary>
	public void Restart()
	{
		ScrollToFirstLevel();
		StartRound();
	}

	private Level FirstLevel()
	{
		if (challenge != null)
		{
			return NextLevel();
		}
		return GameData.GetInstance().NeedShowTutorial() ? Levels.GetInstance().tutorialLevel : Levels.GetInstance().firstLevel;
	}

	/// <summary>
	/// The level for the current round; while a special rule is set, every period-th level must
	/// pass it.
	/// </summary>
	private Level NextLevel()
	{
		Level level = Balance.GetLevelObjectByRound(rounds);
		if (specialLevelRule != null && levelsChosen % specialLevelsPeriod == 0)
		{
			for (int i = 0; i < 100 && !specialLevelRule(level); i++)
			{
				level = Balance.GetLevelObjectByRound(rounds);
			}
		}
		levelsChosen++;
		return level;
	}

	public void NeedSpecialLevels(int period, Func<Level, bool> rule)
	{
		specialLevelsPeriod = Mathf.Max(1, period);
		specialLevelRule = rule;
	}

	public bool IsTutorial()
	{
		return currentLevel && currentTemplate == Levels.GetInstance().tutorialLevel;
	}

	public bool IsEmptyLevel()
	{
		return currentTemplate == Levels.GetInstance().emptyLevel;
	}

	public bool IsPoisonedArrows()
	{
		return challenge != null;
	}

	private void ShowLevel(Level template, Vector3 position)
	{
		foreach (HangmanController h in levelHangmen)
		{
			if (h)
			{
				h.KillObject();
			}
		}
		levelHangmen.Clear();

		currentTemplate = template;
		currentLevel = Instantiate(template);
		currentLevel.transform.SetParent(root.transform, false);
		currentLevel.transform.localPosition = position;
		ParseLevelObjects(currentLevel.transform);

		foreach (HangmanController h in levelHangmen)
		{
			AddGameObject(h);
		}
	}

	/// <summary>
	/// Hands the culling camera to the objects that need it and gives each hangman its rope and
	/// skin. Children of an object whose LevelObjectSettings forbids it are not walked.
	/// </summary>
	private void ParseLevelObjects(Transform parent)
	{
		foreach (Transform child in parent)
		{
			HangmanController hangman = child.GetComponent<HangmanController>();
			if (hangman)
			{
				hangman.SetCamera(objectsCamera);
				hangman.SetRope(CreateRope(hangman));
				hangman.ApplySkin();
				levelHangmen.Add(hangman);
				hangmen.Add(hangman);
			}

			OutOfBoundsDestructor destructor = child.GetComponent<OutOfBoundsDestructor>();
			if (destructor)
			{
				destructor.SetCamera(objectsCamera);
			}

			OutOfBoundsDestructorNoBody destructorNoBody = child.GetComponent<OutOfBoundsDestructorNoBody>();
			if (destructorNoBody)
			{
				destructorNoBody.SetCamera(objectsCamera);
			}

			LevelObjectSettings settings = child.GetComponent<LevelObjectSettings>();
			if (!settings || !settings.forbidParsingChildren)
			{
				ParseLevelObjects(child);
			}
		}
	}

	/// <summary>
	/// ropeSegments segments going up from the head; the first is the lowest.
	/// </summary>
	private List<GameObject> CreateRope(HangmanController hangman)
	{
		List<GameObject> rope = new List<GameObject>();
		Vector3 head = hangman.headBody.transform.localPosition;

		for (int i = 0; i < hangman.ropeSegments; i++)
		{
			GameObject segment = Instantiate(Resources.Load("prefabs/rope_segment")) as GameObject;
			segment.transform.SetParent(hangman.transform, false);
			segment.transform.localPosition = head + new Vector3(0, ROPE_START + i * ROPE_SEGMENT_LENGTH);
			rope.Add(segment);
		}
		return rope;
	}

	private Vector3 CameraPosition(Level level)
	{
		CameraOffset offset = level.GetComponent<CameraOffset>();
		Vector3 pos = level.transform.position + (offset ? offset.cameraOffset : Vector3.zero);
		return new Vector3(pos.x, pos.y, objectsCamera.transform.position.z);
	}

	private void ScrollToLevel(Level template, Vector3 offset)
	{
		Level old = currentLevel;
		ShowLevel(template, old.transform.localPosition + offset);

		objectsCamera.transform.DOKill();
		objectsCamera.transform.DOMove(CameraPosition(currentLevel), 1.0f).SetEase(Ease.InOutQuad).OnComplete(() => {
			if (old)
			{
				Destroy(old.gameObject);
			}
		});
	}

	private void ScrollToNextLevel()
	{
		ScrollToLevel(NextLevel(), new Vector3(0, Constants.VERT_SCROLL_TRANSITION_VALUE));
	}

	public void ScrollToEmptyLevel(Vector3 offset)
	{
		ScrollToLevel(Levels.GetInstance().emptyLevel, offset);
	}

	/// <summary>
	/// Back from a side screen to a new round's first level, on the left.
	/// </summary>
	public void ScrollToFirstLevel()
	{
		score = 0;
		rounds = 0;
		roundStarted = false;
		gameOver = false;
		UpdateScore();
		ScrollToLevel(FirstLevel(), -Constants.OFFSET_RIGHT);
	}

	public void CompleteLevelScrollTween()
	{
		objectsCamera.transform.DOComplete();
	}

	public HangmanController FindRopeOwner(GameObject rope_segment)
	{
		hangmen.RemoveAll(h => !h);
		foreach (HangmanController h in hangmen)
		{
			if (h.IsItYourRopeSegment(rope_segment))
			{
				return h;
			}
		}
		return null;
	}

	/// <summary>
	/// Frees the rope's owner; the score grows by the number of hangmen this arrow has freed so far.
	/// </summary>
	public void KillRope(GameObject rope_segment, int saved_count)
	{
		HangmanController owner = FindRopeOwner(rope_segment);
		if (!owner || !owner.TryToDestroyRopeSegment(rope_segment))
		{
			return;
		}

		DNSoundManager.GetInstance().PlaySound("cut_rope_" + UnityEngine.Random.Range(1, 4));
		score += saved_count;
		UpdateScore();

		if (IsTutorial())
		{
			GameData.GetInstance().OnTutorialShowed();
		}

		foreach (HangmanController h in levelHangmen)
		{
			if (h && !h.IsSaved())
			{
				return;
			}
		}

		if (!gameOver)
		{
			rounds++;
			AddGameObject(new DNTimer(ScrollToNextLevel, 1.0f, 1));
		}
	}

	private void UpdateScore()
	{
		scoreText.text = challenge != null ? challenge.GetProgressString() : score.ToString();
	}

	public override bool OnMouseDown(Vector2 pos)
	{
		if (base.OnMouseDown(pos))
		{
			return true;
		}
		if (!roundStarted || gameOver)
		{
			return false;
		}

		HideHand();
		aiming = true;
		aimStart = pos;
		bow.TryStretch();
		return true;
	}

	public override void OnMouseMove(Vector2 pos)
	{
		base.OnMouseMove(pos);
		if (aiming)
		{
			Aim(pos);
		}
	}

	/// <summary>
	/// Releasing a drag longer than MIN_DRAG fires along the drag, faster the longer it is.
	/// </summary>
	public override bool OnMouseUp(Vector2 pos)
	{
		if (base.OnMouseUp(pos))
		{
			return true;
		}
		if (!aiming)
		{
			return false;
		}
		aiming = false;

		Vector2 drag = aimStart - pos;
		if (drag.magnitude < MIN_DRAG || gameOver)
		{
			bow.StopAiming();
			return true;
		}

		Aim(pos);
		bow.Fire();
		float power = Mathf.Clamp01(drag.magnitude / MAX_DRAG);
		Vector3 cam = objectsCamera.transform.position;
		Vector3 from = currentLevel.transform.InverseTransformPoint(new Vector3(bow.transform.position.x + cam.x, bow.transform.position.y + cam.y, 0));
		CreateArrow(from, drag / drag.magnitude * Mathf.Lerp(MIN_ARROW_SPEED, MAX_ARROW_SPEED, power));
		return true;
	}

	private void Aim(Vector2 pos)
	{
		Vector2 drag = aimStart - pos;
		bow.SetStretchPower(Mathf.Clamp01(drag.magnitude / MAX_DRAG));
		bow.transform.localRotation = Quaternion.Euler(0, 0, Utils.RadToGrad(Mathf.Atan2(drag.y, drag.x)));
	}

	/// <summary>
	/// pos is in the current level's space.
	/// </summary>
	public void CreateArrow(Vector3 pos, Vector2 velocity)
	{
		GameObject obj = CreateResource("prefabs/arrow", currentLevel.transform);
		obj.transform.localPosition = pos;
		ArrowController arrow = obj.GetComponent<ArrowController>();
		arrow.SetCamera(objectsCamera);
		arrow.SetVelocity(velocity);
	}

	public void DestroyArrow(ArrowController arrow)
	{
		Destroy(arrow.gameObject);
	}

	public void CreateBottlePieces(Vector3 pos)
	{
		GameObject pieces = CreateResource("prefabs/bottle_pieces", currentLevel.transform);
		pieces.transform.localPosition = pos;
		ParseLevelObjects(pieces.transform);
		ReportChallengeAction(ChallengeAction.destructBottle);
	}

	/// <summary>
	/// The soul rises from the dead hangman; the first death ends the game a moment later.
	/// </summary>
	public void SpawnSoul(Vector3 pos)
	{
		SoulController soul = CreateResource("soul", currentLevel.transform).GetComponent<SoulController>();
		soul.transform.localPosition = pos;
		soul.SetX(pos.x);

		if (!gameOver)
		{
			gameOver = true;
			aiming = false;
			bow.StopAiming();
			AddGameObject(new DNTimer(OnGameOver, 1.5f, 1));
		}
	}

	private void OnGameOver()
	{
		if (challenge != null)
		{
			FailChallenge();
			return;
		}

		bool newRecord = GameData.GetInstance().OnEndEndlessGame(score, rounds);
		AdsManger.GetInstance().OnEndGameplay();

		LoseState lose = DNStateManager.GetInstance().PushState("prefabs/states/losestate") as LoseState;
		lose.SetData(score, newRecord);

		if (GameData.GetInstance().NeedShowRate())
		{
			DNStateManager.GetInstance().PushState("prefabs/states/ratestate");
		}
	}

	public void ReportChallengeAction(ChallengeAction action, int data = 0)
	{
		if (challenge == null || challenge.IsCompleted() || challenge.IsFailed())
		{
			return;
		}

		ChallengeResult result = challenge.ReportAction(action, data);
		UpdateScore();

		if (result == ChallengeResult.completed)
		{
			CompleteChallenge();
		}
	}

	private void CompleteChallenge()
	{
		challenge.Complete();
		gameOver = true;
		GameData.GetInstance().CompleteChallenge(challenge.GetNumber());
		GameData.GetInstance().OnEndChallengeGame(true);
		GameData.GetInstance().Save();

		CreateResource("prefabs/message_completed");
		DNSoundManager.GetInstance().PlaySound("challenge_completed");
		AddGameObject(new DNTimer(() => GoChallenges(true), 2.5f, 1));
	}

	private void FailChallenge()
	{
		challenge.Fail();
		GameData.GetInstance().OnEndChallengeGame(false);

		CreateResource("prefabs/message_failed");
		DNSoundManager.GetInstance().PlaySound("challenge_failed");
		AddGameObject(new DNTimer(() => GoChallenges(false), 2.5f, 1));
	}

	private void GoChallenges(bool completed)
	{
		DNStateManager.GetInstance().PushState<PlayToChallengeTransitionState>().SetData(challenge.GetNumber(), completed, false);
	}

	/// <summary>
	/// A hand shows the drag back from the bow, again and again until the player touches.
	/// </summary>
	public void RunHandAnimation()
	{
		hand.gameObject.SetActive(true);
		MoveHand();
		handTimer = new DNTimer(MoveHand, 1.6f, -1);
		AddGameObject(handTimer);
	}

	private void MoveHand()
	{
		hand.transform.localPosition = bow.transform.localPosition + new Vector3(0, 0, -0.1f);
		hand.color = new Color(1, 1, 1, 0);
		hand.DOFade(1, 0.3f);
		hand.transform.DOLocalMove(bow.transform.localPosition + new Vector3(-150, -100, -0.1f), 1.0f).SetDelay(0.3f);
	}

	private void HideHand()
	{
		if (handTimer != null)
		{
			handTimer.KillObject();
			handTimer = null;
		}
		hand.DOKill();
		hand.transform.DOKill();
		hand.gameObject.SetActive(false);
	}
}
