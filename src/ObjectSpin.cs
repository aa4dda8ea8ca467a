/*
 * Spins at the set degrees per second on each axis, starting aligned with its parent because Start
 * clears the local rotation.
 */
using UnityEngine;

[System.Serializable]
public class ObjectSpin : MonoBehaviour
{

	public float DegreesX;
	public float DegreesY;
	public float DegreesZ;

	public virtual void Start()
	{
		transform.localRotation = Quaternion.identity;
	}

	public virtual void Update()
	{
		transform.Rotate(DegreesX * Time.deltaTime, DegreesY * Time.deltaTime, DegreesZ * Time.deltaTime);
	}

}
