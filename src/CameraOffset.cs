/*
 * Holds a public camera offset vector, set directly or through SetCameraOffset.
 */
using UnityEngine;

public class CameraOffset :MonoBehaviour
{
	public Vector3 cameraOffset;
	public void SetCameraOffset(Vector3 offset)
	{
		cameraOffset = offset;
	}
}
