/*
 * Plays a looping tutorial scene. A hand drags away from a start point while the bow turns to
 * follow it, then releases; an arrow flies across and the hangman sprite is swapped for the saved
 * version. Init hides the props, runs RunAnimation after 1.5 s and enables the continue button
 * after 7 s. Each RunAnimation call places everything on a timeline built from tween delays and
 * books the next call 8 s later through nextAnimTimer. Continuing hides the GUI, cancels the
 * pending loop, and after 0.5 s pops this state and starts PlayState's hand animation.
 */
using DG.Tweening;
using UnityEngine;

public class TutorialAnimationState : DNGameState
{
	public DNButtonUpDownIcon continueButton;
	public DNFrameAnimation bow;
	public SpriteRenderer hand;
	public SpriteRenderer arrow;
	public SpriteRenderer splash;
	public SpriteRenderer hangman;
	public SpriteRenderer hangmanSaved;
	public SpriteRenderer aimingArrow;
	public SpriteRenderer ropeTop;
	public SpriteRenderer touchCircle;

	private DNTimer nextAnimTimer;

	public override void Init ()
	{
		continueButton.SetHandler(OnContinueTouch);
		continueButton.inputEnabled = false;
		hand.color = new Color(1,1,1,0);
		arrow.gameObject.SetActive(false);
		hangmanSaved.gameObject.SetActive(false);
		ropeTop.gameObject.SetActive(false);
		hand.gameObject.SetActive(false);
		splash.gameObject.SetActive(false);
		aimingArrow.gameObject.SetActive(false);
		touchCircle.gameObject.SetActive(false);


		AddGameObject(
			new DNTimer(RunAnimation, 1.5f, 1)
		);

		AddGameObject(
			new DNTimer(()=>continueButton.inputEnabled = true, 7, 1)
		);
	}

	public void RunAnimation()
	{
		// Moves every hand waypoint by (-150, -100) so the whole gesture can be repositioned in
		// one place.
		Vector3 shiftPos = new Vector3(-150, -100);

		Vector3 begHandPos=new Vector3(130, 50,-0.1f) + shiftPos;
		Vector3 stopHandPos1=new Vector3(-220,-100, -0.1f)+shiftPos;
		Vector3 stopHandPos2=new Vector3(-220, 150, -0.1f) + shiftPos;
		Vector3 stopHandPos3=new Vector3(-220, -100, -0.1f)+shiftPos;
		Vector3 finalHandPos=new Vector3(-220,50,-0.1f)+shiftPos;

		// Each angle is the atan2 of (start - stop) converted with Utils.RadToGrad, so the bow
		// points along the drag line. For stop 1 the difference is (350, 150), giving atan2(150,
		// 350), about 0.405 rad.
		float angle1 = Utils.RadToGrad(Mathf.Atan2(begHandPos.y-stopHandPos1.y, begHandPos.x-stopHandPos1.x));
		
		float angle11 = Utils.RadToGrad(Mathf.Atan2(begHandPos.y-stopHandPos1.y, begHandPos.x-stopHandPos1.x));
		float angle2 = Utils.RadToGrad(Mathf.Atan2(begHandPos.y-stopHandPos2.y, begHandPos.x-stopHandPos2.x));
		float angle3 = Utils.RadToGrad(Mathf.Atan2(begHandPos.y-stopHandPos3.y, begHandPos.x-stopHandPos3.x));
		
		float finalAngle = 0;
		arrow.gameObject.SetActive(false);
		hand.gameObject.SetActive(true);
		hand.transform.localPosition = begHandPos;
		hand.color = new Color(1,1,1,0);
		hand.DOFade(1, 0.2f).SetDelay(0.3f).SetEase(Ease.Linear);
		hand.transform.localScale = Vector3.one*1.3f;
		hand.transform.DOScale(1, 0.3f).SetDelay(0.5f);
		
		touchCircle.gameObject.SetActive(true);
		touchCircle.color = new Color(1, 1, 1, 1);
		touchCircle.transform.localScale = Vector3.zero;
		touchCircle.DOFade(0, 0.7f).SetDelay(0.5f);
		touchCircle.transform.DOScale(1, 0.7f).SetDelay(0.5f);
		
		bow.transform.localRotation = Quaternion.Euler(0,0,angle1);
		// Delays count from this call. The hand reaches stop 1 at 1.6 s, stop 2 from 1.9 to 2.7 s,
		// stop 3 by 3.5 s and the final position by 4.3 s. The release happens at 5.0 s.
		hand.transform.DOLocalMove(stopHandPos1, 0.8f, false)
			.SetDelay(0.8f)
			.OnStart(()=>bow.GotoAndPlay(7, 14));
		
		aimingArrow.gameObject.SetActive(true);
		aimingArrow.transform.localScale = new Vector3(0, 0.8f);
		aimingArrow.transform.DOScaleX(0.8f, 0.8f).SetDelay(0.8f);
		bow.transform.DOLocalRotate(new Vector3(0, 0, angle11), 0.8f).SetDelay(0.8f);
		
		hand.transform.DOLocalMove(stopHandPos2, 0.8f, false).SetDelay(1.6f + 0.3f);
		bow.transform.DOLocalRotate(new Vector3(0, 0, angle2), 0.8f).SetDelay(1.6f + 0.3f);
		
		hand.transform.DOLocalMove(stopHandPos3, 0.8f).SetDelay(2.7f);
		bow.transform.DOLocalRotate(new Vector3(0, 0, angle3), 0.8f).SetDelay(2.7f);
		
		hand.transform.DOLocalMove(finalHandPos, 0.8f).SetDelay(3.5f+0.0f);
		bow.transform.DOLocalRotate(new Vector3(0, 0, finalAngle), 0.8f).SetDelay(3.5f+0.0f);
		// At 5.0 s the bow plays frames 1 to 5, and the flying arrow replaces the aiming arrow.
		hand.transform.DOScale(1.3f, 0.3f).SetDelay(5f).OnStart(
			() => {
				bow.GotoAndPlay(1, 5);
				arrow.gameObject.SetActive(true);
				aimingArrow.gameObject.SetActive(false);
			});
		hand.DOFade(0, 0.35f).SetEase(Ease.Linear).SetDelay(5.2f);
		
		arrow.transform.localPosition = new Vector3(-300, 217, -0.1f);
		arrow.transform.DOLocalMove(new Vector3(333, 227, -0.1f), 0.4f, false).SetEase(Ease.Linear).SetDelay(5f);
		
		splash.gameObject.SetActive(true);
		splash.transform.localScale = Vector3.zero;
		splash.transform.DOScale(1, 0.3f).SetDelay(5.3f);
		splash.DOFade(1, 0.1f).SetDelay(5.3f);
		splash.DOFade(0, 0.3f).SetDelay(5.3f + 0.3f);
		
		hangman.gameObject.SetActive(true);
		hangmanSaved.gameObject.SetActive(false);
		ropeTop.gameObject.SetActive(false);
		// The delay of 5.3 s lines up with the splash appearing and the saved hangman dropping.
		AddGameObject(
			new DNTimer(()=>{
				hangman.gameObject.SetActive(false);
				hangmanSaved.gameObject.SetActive(true);
				ropeTop.gameObject.SetActive(true);
			}, 5.3f, 1)
		);
		
		hangmanSaved.transform.localPosition = new Vector3(274, 144, -0.1f);
		hangmanSaved.transform.DOLocalMoveY(70, 0.4f, false).SetDelay(5.3f);
		
		// Only the latest pending call is held here, so OnContinueTouch can cancel the loop by
		// killing this timer.
		nextAnimTimer = new DNTimer(RunAnimation, 8, 1);
		AddGameObject(nextAnimTimer);
	}
	
	void OnContinueTouch()
	{
		RunHideGuiTweens();

		AddGameObject(
			new DNTimer(
				() => {
					DNStateManager.GetInstance().PopState();
					PlayState.GetInstance().RunHandAnimation();
				}, 0.5f, 1));

		if(nextAnimTimer != null)
			nextAnimTimer.KillObject();
	}

	protected override void OnOutsideModalTouch ()
	{
		// Outside touches do nothing until the 7 s timer set in Init enables the continue button.
		if(continueButton.inputEnabled)
			OnContinueTouch();
	}
}
