/*
 * Lets enemy bullets hurt the player through the shared Life_Controller.life. Each hit splashes
 * blood and subtracts one, and the hit that finds life at zero or below kills the player and shows
 * the score table a second later if play was still on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Bullet_Detector_Player : MonoBehaviour
{

	public GameObject blood_splat;
	public bool dead;
	public GameObject scoretable;

	public virtual void Start()
	{
		dead = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "bullet_enemy")
		{
			if (!dead)
			{
				var clone_blood = Instantiate(blood_splat);
				clone_blood.transform.position = transform.position;
			}
			// With life at 3, hits bring it to 2, 1 and 0, and the fourth hit takes the death
			// branch.
			if (!(Life_Controller.life <= 0))
			{
				Life_Controller.life -= 1;
			}
			else
			{
				if (!dead)
				{
					dead = true;
					transform.root.SendMessage("Dead", SendMessageOptions.DontRequireReceiver);
					StartCoroutine(Dead());
				}
			}
		}
	}

	public virtual IEnumerator Dead()
	{
		if (Controller.can_play)
		{
			Controller.can_play = false;
			yield return new WaitForSeconds(1f);
			Instantiate(scoretable);
		}
	}

}
