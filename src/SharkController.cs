/*
 * Swims a shark in and out once. Start records the rest position, schedules the swim and hides the
 * object until the first move begins.
 */
using UnityEngine;
using DG.Tweening;

public class SharkController : MonoBehaviour {

    private Vector3 origPos;

	// Use this for initialization
	void Start () 
    {
        origPos = transform.localPosition;
        RunAnimation(4);
        gameObject.SetActive(false);
	}

    public void RunAnimation(float delay)
    {
        // The shark enters from the side it faces. With delay 4, it appears at 4 s, reaches rest
        // at 7 s, then swims 700 across and 100 down from 8 s to 11 s.
        float koef = transform.lossyScale.x > 0 ? 1f : -1f;

        transform.localPosition = origPos + new Vector3(700 * koef, -100);
        transform.DOLocalMove(origPos, 3).SetDelay(delay).OnStart(OnStart);
        transform.DOLocalMove(origPos + new Vector3(-700 * koef, -100), 3).SetDelay(4 + delay);
    }

    void OnStart()
    {
        if(gameObject)
            gameObject.SetActive(true);
    }
}
