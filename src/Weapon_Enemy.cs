/*
 * Enemy gun driven by two coroutines started on each enable. One opens a firing window of 1 to 2
 * seconds after each wait of 8 to 12 seconds. The other checks every 0.2 seconds and fires one
 * bullet if the window is open, the player is under 60 units away (measured in Update) and ammo
 * remains.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Weapon_Enemy : MonoBehaviour
{

	public int bullets;
	public float count;
	public float bullet_time;
	public GameObject bullet;
	public GameObject flare;
	public GameObject sound;
	public bool can_shoot;
	public bool distance_good_to_shoot;
	public Transform player;
	public float distance;

	public Weapon_Enemy()
	{
		bullets = 200;
		bullet_time = 1;
	}

	public virtual void OnEnable()
	{
		StartCoroutine(Shoot_or_Not());
		StartCoroutine(Shoot());
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player_Human").transform;
	}

	public virtual void Update()
	{
		distance = Vector3.Distance(transform.position, player.transform.position);
		if (!(distance >= 60f))
		{
			distance_good_to_shoot = true;
		}
		else
		{
			distance_good_to_shoot = false;
		}
	}

	public virtual IEnumerator Shoot_or_Not()
	{
		while (true)
		{
			yield return new WaitForSeconds(Random.Range(8f, 12f));
			can_shoot = true;
			yield return new WaitForSeconds(Random.Range(1f, 2f));
			can_shoot = false;
		}
	}

	public virtual IEnumerator Shoot()
	{
		while (true)
		{
			// Each shot takes 0.24 seconds (0.04 flash plus 0.2 wait), so a 1.5 second window
			// gives about six shots.
			if (can_shoot && distance_good_to_shoot && bullets > 0)
			{
				bullets--;
				sound.GetComponent<AudioSource>().Play();
				var bullet_obj_01 = Instantiate(bullet);
				bullet_obj_01.transform.position = transform.position;
				bullet_obj_01.transform.rotation = transform.rotation;
				flare.SetActive(true);
				yield return new WaitForSeconds(0.04f);
				flare.SetActive(false);
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

}
