/*
 * Once Activate is called, destroys the object when it leaves a box around the culling camera. The
 * box reaches half a screen plus 200 above and below and 700 to each side, measured from the
 * object's world position. SetCamera must be called before activation.
 */
using UnityEngine;

public class OutOfBoundsDestructorNoBody : MonoBehaviour 
{
    private Camera cullingCamera;
    private bool activated;

    public void SetCamera(Camera culling_camera)
    {
        cullingCamera = culling_camera;
    }

    public void Activate()
    {
        activated = true;
    }

    void Update()
    {
        if(activated)
        {
            if (transform.position.y - cullingCamera.transform.localPosition.y < -Constants.SCREEN_HEIGHT * 0.5f - 200 ||
                transform.position.y - cullingCamera.transform.localPosition.y > Constants.SCREEN_HEIGHT * 0.5f + 200 ||
                transform.position.x - cullingCamera.transform.localPosition.x < -700 ||
                transform.position.x - cullingCamera.transform.localPosition.x > 700)
            {
                Destroy(gameObject);
            }
        }
    }

}
