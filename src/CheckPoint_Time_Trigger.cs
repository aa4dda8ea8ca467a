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
		if (other.transform.tag == "Player" && enabled)
		{
			CheckPoint_Time();
		}
	}

	public virtual void CheckPoint_Time()
	{
		// Each pickup adds 20 s to the shared countdown, spawns the effect there and removes the
		// checkpoint. It is switched off at once, as the removal waits for the end of the frame.
		Timer_Controller.time += 20;
		GameObject obj = Instantiate(effect);
		obj.transform.position = transform.position;
		enabled = false;
		Destroy(gameObject);
	}
}
