/*
 * Turns a frog hit by an arrow's body into a falling object, once: it reports the scare, swaps to
 * the falling sprite, and hands the frog to physics and an out-of-bounds destructor.
 */
using UnityEngine;

public class FrogController : MonoBehaviour {
    bool activated;
    public Sprite fallingSprite;

    void OnTriggerEnter2D(Collider2D collision) {
        // The activated flag and the collider removal below both keep this block from running a
        // second time.
        if(collision.tag == "arrow_body" && !activated) {
            PlayState.GetInstance().ReportChallengeAction(ChallengeAction.scareFrog, 0);
            GetComponent<SpriteRenderer>().sprite = fallingSprite;
            GetComponent<OutOfBoundsDestructorNoBody>().Activate();
            activated = true;
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -0.5f);
            // Switching off kinematic lets gravity and the downward start velocity of 350 move the
            // frog.
            GetComponent<Rigidbody2D>().isKinematic = false;
            GetComponent<Rigidbody2D>().velocity = new Vector3(0, -350f);
            Destroy(GetComponent<Collider2D>());
            DNSoundManager.GetInstance().PlaySound("frog", 1);
        }
    }
}
