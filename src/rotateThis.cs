/*
 * Rotates by the speed fields in degrees per second each frame, 90 on x by default.
 */
using UnityEngine;

[System.Serializable]
public class rotateThis : MonoBehaviour
{

	public float rotationSpeedX;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public Vector3 rotationVector;

	public rotateThis()
	{
		rotationSpeedX = 90f;
		// Captures the constructor defaults (90, 0, 0); Update builds its own vector from the
		// current speed fields.
		rotationVector = new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ);
	}

	public virtual void Update()
	{
		transform.Rotate(new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ) * Time.deltaTime);
	}

}
