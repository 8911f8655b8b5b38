/*
 * Shows the failed-challenge banner once. On start it fades in the background, text and round icon
 * over 0.3 s and grows the icon and line. It then fades out and destroys itself. For example, the
 * fade-out starts at 2.2 s and ends at 2.5 s, when the background fade's OnComplete removes the
 * GameObject.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class MessageFailedController : MonoBehaviour
{
    public Text text;
    public SpriteRenderer back;
    public SpriteRenderer round;
    public GameObject line;

    // Use this for initialization
    void Start()
    {
        back.color = new Color(back.color.r, back.color.g, back.color.b, 0);
        back.DOFade(1, 0.3f);

        text.color = new Color(text.color.r, text.color.g, text.color.b, 0);
        text.DOFade(1, 0.3f);

        round.color = new Color(1, 1, 1, 0);
        round.DOFade(1, 0.3f);
        round.transform.localScale = Vector3.zero;
        round.transform.DOScale(1, 0.4f);
        line.transform.localScale = new Vector3(1, 0, 1);
        line.transform.DOScaleY(1, 0.4f);

        text.text = DNStringManager.GetInstance().GetString("CHALLENGE_FAILED");
        // Text wider than 800 is shrunk evenly to fit, so a preferred width of 1000 gives a scale
        // of 0.8.
        if (text.preferredWidth > 800)
        {
            text.transform.localScale = Vector3.one * 800 / text.preferredWidth;
        }

        round.DOFade(0, 0.3f).SetDelay(2.2f).SetEase(Ease.Linear);
        text.DOFade(0, 0.3f).SetDelay(2.2f).SetEase(Ease.Linear);
        back.DOFade(0, 0.3f).SetDelay(2.2f).SetEase(Ease.Linear).OnComplete(() => {
            Destroy(gameObject);
        });
    }
}
