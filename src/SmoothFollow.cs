using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs in LateUpdate, so the camera moves after the target's own Update each frame.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{

	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10f;
	// the height we want the camera to be above the target
	public float height = 5f;
	// How much we damp the height and the rotation
	public float heightDamping = 2f;
	/// <summary>
	/// The lerp factor is damping times deltaTime: at 60 fps a rotationDamping of 3 closes 5% of
	/// the angle gap per frame. Lerp clamps the factor to 1, so above a deltaTime of 1/3 s the
	/// camera snaps.
	/// </summary>
	public float rotationDamping = 3f;
	

	// Use this for initialization
	public void Start() {

			
	}
	
	// Called once per frame after all Update calls
	public void LateUpdate()
	{
		
					
		// Early out if we don't have a target
		if (!target)
			return;

		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		// Only height and yaw are damped; x and z are rebuilt from the target every frame.
		float wantedHeight = target.position.y + height;
		
		// Yaw is read back from the camera itself, so damping resumes where the last frame ended;
		// LerpAngle turns the short way across 0/360.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// The offset uses the damped yaw, not the target's, so the camera swings behind a turning
		// target gradually; with distance 10 it ends up 10 units behind.
		transform.position -= currentRotation * Vector3.forward * distance;

			// Set the height of the camera
			transform.position =           new Vector3(transform.position.x,currentHeight,transform.position.z);

		// Always look at the target
		transform.LookAt (target);
		}
}
