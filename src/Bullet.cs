/*
 * Player bullet that moves along its local z axis at 80 units per second and destroys itself after
 * one second, so it reaches about 80 units.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Bullet : MonoBehaviour
{

	private float speed;

	public Bullet()
	{
		speed = 80f;
	}

	public virtual IEnumerator Start()
	{
		transform.name = "bullet";
		yield return new WaitForSeconds(1f);
		Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.Translate(0f, 0f, speed * Time.deltaTime);
	}

}
