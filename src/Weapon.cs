/*
 * Player gun that fires automatically while aiming. Update clears can_shoot to start one Shoot at
 * a time, and Shoot sets it back after a 0.14 second flash and pause, which gives about seven
 * shots per second. An empty magazine starts Reload, which blocks fire for 1.4 seconds and refills
 * to 50. The static aim and bullets fields are shared with the aim button and the ammo display.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Weapon : MonoBehaviour
{

	public float bullet_time;
	public GameObject bullet;
	public GameObject flare;
	public GameObject sound;
	public bool can_shoot;
	public AudioClip sound_reload;
	public static bool aim;
	public GameObject player;
	public bool reloaded;

	public Weapon()
	{
		bullet_time = 1;
		can_shoot = true;
		reloaded = true;
	}

	public static int bullets = 50;

	public virtual void Start()
	{
		aim = false;
		bullets = 50;
		player = GameObject.Find("Player_Object");
		reloaded = true;
	}

	public virtual void Update()
	{
		if (aim && can_shoot)
		{
			can_shoot = false;
			if (Controller.can_play)
			{
				StartCoroutine(Shoot());
			}
		}
		if (aim)
		{
			// Restarts the fire sound whenever it stops while aiming, except during Reload, which
			// stops it and plays the reload clip instead.
			if (!sound.GetComponent<AudioSource>().isPlaying && reloaded)
			{
				sound.GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			if (sound.GetComponent<AudioSource>().isPlaying)
			{
				sound.GetComponent<AudioSource>().Stop();
			}
		}
	}

	public virtual IEnumerator Shoot()
	{
		if (bullets > 0)
		{
			bullets--;
			var bullet_obj_01 = Instantiate(bullet);
			bullet_obj_01.transform.position = transform.position;
			bullet_obj_01.transform.rotation = transform.rotation;
			flare.SetActive(true);
			yield return new WaitForSeconds(0.04f);
			flare.SetActive(false);
			yield return new WaitForSeconds(0.1f);
			can_shoot = true;
		}
		else
		{
			// With 0 bullets no shot is fired, and can_shoot stays false until Reload finishes.
			can_shoot = false;
			StartCoroutine(Reload());
		}
	}

	public virtual IEnumerator Reload()
	{
		reloaded = false;
		player.GetComponent<Animator>().SetBool("Reloading", true);
		sound.GetComponent<AudioSource>().Stop();
		sound.GetComponent<AudioSource>().PlayOneShot(sound_reload);
		yield return new WaitForSeconds(1.4f);
		can_shoot = true;
		bullets = 50;
		player.GetComponent<Animator>().SetBool("Reloading", false);
		reloaded = true;
	}

	public virtual void Aim_Start()
	{
		aim = true;
	}

	public virtual void Aim_End()
	{
		aim = false;
	}

}
