/*
 * Spins the wheel about its local x axis at 800 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Wheels : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(800 * Time.deltaTime, 0f, 0f);
	}

}
