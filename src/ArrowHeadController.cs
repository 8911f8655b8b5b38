/*
 * Forwards every trigger and collision entry of the arrow head to ArrowController.OnHeadContact,
 * together with the other collider's tag, object and Rigidbody2D (null when it has none).
 */
using UnityEngine;

public class ArrowHeadController : MonoBehaviour
{

	void OnTriggerEnter2D(Collider2D collider)
	{
		context.OnHeadContact(collider.tag, collider.gameObject, collider.GetComponent<Rigidbody2D>());

	}
	private void OnCollisionEnter2D(Collision2D collision)
	{
		context.OnHeadContact(collision.collider.tag, collision.collider.gameObject, collision.collider.GetComponent<Rigidbody2D>());
	}

	public ArrowController context;
}
