/*
 * Sends Dead to anything tagged Player that enters the trigger. The first such death stops play,
 * and the can_play check means only one score table appears a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Collider_Front : MonoBehaviour
{

	public GameObject scoretable;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			other.transform.SendMessage("Dead", SendMessageOptions.DontRequireReceiver);
			if (Controller.can_play)
			{
				Controller.can_play = false;
				StartCoroutine(Player_Dead());
			}
		}
	}

	public virtual IEnumerator Player_Dead()
	{
		yield return new WaitForSeconds(1f);
		Instantiate(scoretable);
	}

}
