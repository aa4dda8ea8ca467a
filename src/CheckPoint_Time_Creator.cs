/*
 * At Start, places one time checkpoint at this object's position, but only when the shared
 * countdown is below 30 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckPoint_Time_Creator : MonoBehaviour
{
	public GameObject checkpoint_time_set;

	public virtual void Start()
	{
		if (!(Timer_Controller.time >= 30))
		{
			GameObject obj = Instantiate(checkpoint_time_set);
			obj.transform.position = transform.position;
		}
	}
}
