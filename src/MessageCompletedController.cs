/*
 * Shows a short banner with the localized challenge-completed text. It fades and stretches in,
 * then fades out after 2.2 seconds and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MessageCompletedController : MonoBehaviour {

    public Text text;
    public SpriteRenderer back;

	// Use this for initialization
	void Start () {
        back.color = new Color(back.color.r, back.color.g, back.color.b, 0);
        back.DOFade(1, 0.3f);

        text.color = new Color(text.color.r, text.color.g, text.color.b, 0);
        text.DOFade(1, 0.3f);

        this.transform.localScale = new Vector3(1, 0, 1);
        this.transform.DOScaleY(1, 0.4f);

        text.text = DNStringManager.GetInstance().GetString("CHALLENGE_COMPLETED");

        if(text.preferredWidth > 800)
        {
            // Text wider than 800 is scaled down to fit: a preferred width of 1000 gives a scale
            // of 0.8.
            text.transform.localScale = Vector3.one * 800 / text.preferredWidth;
        }

        text.DOFade(0, 0.3f).SetDelay(2.2f);
        // Only the background's fade destroys the object, about 2.5 seconds after Start.
        back.DOFade(0, 0.3f).SetDelay(2.2f).OnComplete(() => Destroy(gameObject));
    }
	
}
