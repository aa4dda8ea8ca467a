/*
 * Moves the player into and out of a car, keeping its state in the parent's name: Car_Off when
 * idle, Car_On while the player is in the trigger, Car_Driving while driven. GameObject.Find
 * locates the car by these names, and Enter_Exit_Car sets the shared flags.
 */
using UnityEngine;
using System.Collections;

public class Door : MonoBehaviour {
	public GameObject player;
	public static bool can_enter_car;
	public static bool show_button_enter_car;
	
	public virtual void Awake () {
		transform.parent.name = "Car_Off";
	}
	
	public virtual void OnEnable () {
		transform.parent.name = "Car_Off";
	}
	
	public virtual IEnumerator Start () {
		
		player = GameObject.Find ("Player_Human");
		can_enter_car = false;
		
		yield return new WaitForSeconds(1);
		
		player = GameObject.Find ("Player_Human");
	}
	
	public virtual void OnTriggerStay (Collider other) {
		if (other.transform.tag == "Player")
		{
			if (player == null)	player = GameObject.Find ("Player_Human");
			
			show_button_enter_car = true;
			transform.parent.name = "Car_On";
			
			if (can_enter_car && transform.parent.name == "Car_On")
			{
				// Parents the hidden player to the car root so it rides along and can be placed
				// relative to the car on exit.
				player.transform.parent = transform.root;
				player.transform.position = transform.root.transform.position;
				
				player.gameObject.SetActive(false);
				
				GameObject.Find ("Car_On").SendMessage("CanControl",SendMessageOptions.DontRequireReceiver);
				// The rename must follow the message: Find looks up Car_On, and after the rename
				// Update watches for Car_Driving.
				transform.parent.name = "Car_Driving";
				
				GameObject.Find ("Cameras_Canvas_Manager").SendMessage("Driving",SendMessageOptions.DontRequireReceiver);
				
				Camera_Car.target = transform.parent.transform;
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if (other.transform.tag == "Player")
		{
			show_button_enter_car = false;
			transform.parent.name = "Car_Off";
		}
	}
	
	public virtual void Update () {
		// Clearing can_enter_car while driving, through the exit button, triggers the exit.
		if (!can_enter_car && transform.parent.name == "Car_Driving")	Exit ();
	}
	
	public virtual void Exit () {
		
		GameObject.Find ("Car_Driving").SendMessage("CantControl",SendMessageOptions.DontRequireReceiver);
		
		transform.parent.name = "Car_Off";
		
		var pos = player.transform.localPosition;
		// These offsets apply while the player is still parented to the car.
		pos.x = transform.localPosition.x - 0.6f;
		pos.y = transform.localPosition.y - 1;
		player.transform.localPosition = pos;
		
		player.transform.parent = null;
		
		player.transform.rotation = transform.rotation;
		
		player.gameObject.SetActive(true);
		
		GameObject.Find ("Cameras_Canvas_Manager").SendMessage("Walking",SendMessageOptions.DontRequireReceiver);
	}
}
