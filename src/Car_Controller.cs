using UnityEngine;

/// <summary>
/// Drives the car or motorbike that it sits on while Door or Door_Moto hands it control, moving
/// the transform from the Buttons flags, and knocks down an enemy that it runs into.
/// </summary>
[System.Serializable]
public class Car_Controller : MonoBehaviour
{

	public float speed;
	public float turbo_speed;
	public float turn_speed;
	public bool can_control;

	public Car_Controller()
	{
		speed = 10f;
		turbo_speed = 20f;
		turn_speed = 60f;
	}

	public virtual void CanControl()
	{
		can_control = true;
	}

	public virtual void CantControl()
	{
		can_control = false;
	}

	public virtual void Update()
	{
		if (!can_control)
		{
			return;
		}
		// Turbo is faster only while its fill lasts.
		var current = (Buttons.turbo && Buttons.turbo_fill > 0) ? turbo_speed : speed;
		if (Buttons.accelerate)
		{
			transform.Translate(0f, 0f, current * Time.deltaTime);
		}
		if (Buttons.brake)
		{
			transform.Translate(0f, 0f, -speed * Time.deltaTime);
		}
		if (Buttons.turn_left)
		{
			transform.Rotate(0f, -turn_speed * Time.deltaTime, 0f);
		}
		if (Buttons.turn_right)
		{
			transform.Rotate(0f, turn_speed * Time.deltaTime, 0f);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only a driven vehicle knocks down a living enemy; a dead one is named Enemy(Dead).
		if (can_control && other.name == "Enemy")
		{
			other.SendMessage("Car_Hit");
		}
	}

}
