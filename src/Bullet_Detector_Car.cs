/*
 * Health of a car hit by enemy bullets. Each hit spawns a spark and lowers life, and the hit that
 * finds life at 1 marks it dead, sends Dead to the root object and spawns an explosion.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Bullet_Detector_Car : MonoBehaviour
{

	public int life;
	public GameObject spark;
	public GameObject explosion;
	public bool dead;
	public GameObject scoretable;

	public Bullet_Detector_Car()
	{
		life = 40;
	}

	public virtual void Start()
	{
		// Overrides the constructor's 40. Life falls from 100 to 1 over 99 hits, and the 100th hit
		// kills; the dead flag stops later hits from repeating the death.
		life = 100;
		dead = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "bullet_enemy")
		{
			if (!dead)
			{
				var clone_spark = Instantiate(spark);
				clone_spark.transform.position = transform.position;
			}
			if (life > 1)
			{
				life--;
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
		var explosion_clone = Instantiate(explosion);
		explosion_clone.transform.position = transform.position;
		// Only a car whose parent is named Car_Driving ends play, and only if no other death path
		// has already stopped it.
		if (transform.parent.name == "Car_Driving" && Controller.can_play)
		{
			Controller.can_play = false;
			yield return new WaitForSeconds(1f);
			Instantiate(scoretable);
		}
	}

}
