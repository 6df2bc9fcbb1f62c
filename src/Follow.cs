/*
 * Moves this camera each frame to a point distance units behind the target and height above it,
 * easing its yaw and height toward the target's values so it trails smoothly, then aims it at the
 * target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class Follow : MonoBehaviour 
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void LateUpdate () 
	{
		if (!target)
			return;
			var wantedRotationAngle = target.eulerAngles.y;
			var wantedHeight = target.position.y + height;

			var currentRotationAngle = transform.eulerAngles.y;
			var currentHeight = transform.position.y;
			// Damping times deltaTime is the fraction of the gap closed this frame; e.g. 3 × 0.02
			// s closes 6% of the angle difference.
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
			var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
			transform.position = target.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			var position = transform.position;
			position.y = currentHeight;
			transform.position = position;
			transform.LookAt (target);
	}
}
