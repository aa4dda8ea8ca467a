using UnityEngine;

[System.Serializable]
public class Camera_Car : MonoBehaviour
{

	/// <summary>
	/// Door sets this to the car that the player enters.
	/// </summary>
	public static Transform target;

	public virtual void Update()
	{
		// Hands the driven car to the follow camera beside this script every frame.
		GetComponent<SmoothFollow>().target = target;
	}

}
