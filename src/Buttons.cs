/*
 * Holds driving input in static flags, set by UI button events through the paired _Start/_Stop
 * methods or by arrow keys polled in Update. Held turbo drains a shared gauge from 1 toward 0, and
 * its audio is muted once the gauge is empty. Start resets every flag and refills the gauge
 * because static values otherwise carry over between scenes.
 */
using UnityEngine;

[System.Serializable]
public class Buttons : MonoBehaviour
{

	public static bool accelerate;
	public static bool brake;
	public static bool turn_right;
	public static bool turn_left;
	public static bool turbo;
	public GameObject fill;
	public GameObject button_shoot;

	public static float turbo_fill = 1f;

	public virtual void Start()
	{
		accelerate = false;
		brake = false;
		turn_right = false;
		turn_left = false;
		turbo = false;
		turbo_fill = 1f;
	}

	public virtual void Accelerate_Start()
	{
		accelerate = true;
	}

	public virtual void Accelerate_Stop()
	{
		accelerate = false;
	}

	public virtual void Brake_Start()
	{
		brake = true;
	}

	public virtual void Brake_Stop()
	{
		brake = false;
	}

	public virtual void Turn_Right_Start()
	{
		turn_right = true;
	}

	public virtual void Turn_Right_Stop()
	{
		turn_right = false;
	}

	public virtual void Turn_Left_Start()
	{
		turn_left = true;
	}

	public virtual void Turn_Left_Stop()
	{
		turn_left = false;
	}

	public virtual void Turbo_Start()
	{
		turbo = true;
		// Turbo also accelerates. Turbo_Stop keeps accelerate only while the up arrow is held.
		accelerate = true;
		GetComponent<AudioSource>().Play();
	}

	public virtual void Turbo_Stop()
	{
		turbo = false;
		accelerate = Input.GetKey(KeyCode.UpArrow);
		GetComponent<AudioSource>().Stop();
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			Accelerate_Start();
		}
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			Accelerate_Stop();
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			Turn_Right_Start();
		}
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			Turn_Right_Stop();
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Turn_Left_Start();
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			Turn_Left_Stop();
		}
		if (turbo)
		{
			if (!(turbo_fill <= 0))
			{
				// At 0.1 per second, a full gauge lasts about 10 seconds of turbo.
				turbo_fill -= 0.1f * Time.deltaTime;
			}
			if (!(turbo_fill <= 0))
			{
				GetComponent<AudioSource>().volume = 1f;
			}
		}
		// Runs even when turbo is off, so an empty gauge keeps the sound silent. The clamps below
		// hold turbo_fill within 0 to 1 after the drain overshoots zero.
		if (!(turbo_fill > 0))
		{
			GetComponent<AudioSource>().volume = 0f;
		}
		if (!(turbo_fill > 0))
		{
			turbo_fill = 0f;
		}
		if (!(turbo_fill <= 1f))
		{
			turbo_fill = 1f;
		}
	}

}
