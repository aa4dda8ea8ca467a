/*
 * Enemy that adds itself to Mission_Manager.enemies, faces Player_Human each frame and walks
 * toward it at 4 units per second while it is between 14 and 60 units away. A coroutine refreshes
 * that distance every 0.2 seconds and sets the Moving animation. Dead freezes physics, swaps the
 * red arrow for the black one, lowers the count and drops money. Car_Hit stops it for four
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Enemy : MonoBehaviour
{

	public Transform player;
	public Animator anim;
	public float distance;
	public bool dead;
	public GameObject money;
	public GameObject arrow_red;
	public GameObject arrow_black;
	public GameObject enemy_object;
	public bool car_hit;
	public bool can_move;
	public GameObject sound_dead;

	public Enemy()
	{
		distance = 80f;
		can_move = true;
	}

	public virtual IEnumerator Start()
	{
		transform.name = "Enemy";
		car_hit = false;
		Mission_Manager.enemies++;
		anim = enemy_object.GetComponent<Animator>();
		player = GameObject.Find("Player_Human").transform;
		dead = false;
		StartCoroutine(Check_Distance());
		yield return new WaitForSeconds(1f);
		// Each enemy adds 60 seconds to the shared timer one second after it spawns.
		Timer_Controller.time += 60;
	}

	public virtual void Update()
	{
		if (!dead && !car_hit)
		{
			transform.LookAt(player);
			// The distance is refreshed only every 0.2 seconds. At 30 units the enemy walks, and
			// at 10 or 70 units it stands.
			if (can_move && !car_hit && !(distance <= 14f) && !(distance >= 60f))
			{
				transform.Translate(Vector3.forward * 4f * Time.deltaTime);
			}
		}
	}

	public virtual IEnumerator Check_Distance()
	{
		while (true)
		{
			distance = Vector3.Distance(transform.position, player.transform.position);
			if (!(distance <= 14f))
			{
				anim.SetBool("Moving", true);
			}
			if (!(distance > 14f))
			{
				anim.SetBool("Moving", false);
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	public virtual void Dead()
	{
		Instantiate(sound_dead);
		dead = true;
		GetComponent<Rigidbody>().useGravity = false;
		GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<Collider>().isTrigger = true;
		arrow_red.SetActive(false);
		arrow_black.SetActive(true);
		transform.name = "Enemy(Dead)";
		can_move = false;
		anim.SetBool("Dead", true);
		Mission_Manager.enemies--;
		var money_01 = Instantiate(money);
		money_01.transform.position = transform.position;
	}

	public virtual IEnumerator Car_Hit()
	{
		anim.SetBool("Car_Hit", true);
		car_hit = true;
		yield return new WaitForSeconds(4f);
		anim.SetBool("Car_Hit", false);
		car_hit = false;
	}

}
