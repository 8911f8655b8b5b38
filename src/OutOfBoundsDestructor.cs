/*
 * Destroys a physics object once it drops more than half a screen plus a full screen height below
 * the culling camera's y. SetCamera must be called before the first Update.
 */
using UnityEngine;

public class OutOfBoundsDestructor : MonoBehaviour {

    private Rigidbody2D body;
    private Camera cullingCamera;

    public void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }

    public void SetCamera(Camera culling_camera)
    {
        cullingCamera = culling_camera;
    }

    void Update () 
    {
        float padding = Constants.SCREEN_HEIGHT;

        if(body.transform.position.y - cullingCamera.transform.localPosition.y < -Constants.SCREEN_HEIGHT * 0.5f - padding)
        {
            Destroy(gameObject);
        }
    }
}
