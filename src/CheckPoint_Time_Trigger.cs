using System;
using UnityEngine;

[Serializable]
public class CheckPoint_Time_Trigger : MonoBehaviour
{
	public GameObject effect;

	public virtual void Start()
	{
		transform.name = "CheckPoint_Time";
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			CheckPoint_Time();
		}
	}

	public virtual void CheckPoint_Time()
	{
		// Each pickup adds 20 s to the shared countdown, spawns the effect there and removes the
		// checkpoint.
		Timer_Controller.time += 20;
		GameObject obj = Instantiate(effect);
		obj.transform.position = transform.position;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
