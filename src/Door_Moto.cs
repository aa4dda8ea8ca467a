/*
 * Motorbike version of the car door: the parent is renamed Moto_Off, Moto_On or Moto_Driving.
 * Messages switch control and cameras, and they tell the motorbike camera to find its target.
 */
using UnityEngine;
using System.Collections;

public class Door_Moto : MonoBehaviour {
	public GameObject player;
	public static bool can_enter_car;
	public static bool show_button_enter_car;
	
	public virtual void Awake () {
		transform.parent.name = "Moto_Off";
	}
	
	public virtual IEnumerator Start () {
		
		// Unlike Door, the player reference is filled only after the one-second wait.
		can_enter_car = false;
		
		yield return new WaitForSeconds(1);
		
		player = GameObject.Find ("Player_Human");
	}
	
	public virtual void OnTriggerStay (Collider other) {
		if (other.transform.tag == "Player")
		{
			show_button_enter_car = true;
			transform.parent.name = "Moto_On";
			
			if (can_enter_car && transform.parent.name == "Moto_On")
			{
				// Unlike the car, the player is not moved here and is not repositioned on exit.
				player.transform.parent = transform.root;
				player.gameObject.SetActive(false);
				
				GameObject.Find ("Moto_On").SendMessage("CanControl",SendMessageOptions.DontRequireReceiver);
				transform.parent.name = "Moto_Driving";
				
				GameObject.Find ("Cameras_Canvas_Manager").SendMessage("Driving_Moto",SendMessageOptions.DontRequireReceiver);
				
				GameObject.Find("Camera_Moto").SendMessage("Find_Target",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if (other.transform.tag == "Player")
		{
			show_button_enter_car = false;
			transform.parent.name = "Moto_Off";
		}
	}
	
	public virtual void Update() {
		// Enter_Exit_Car clears this flag together with Door's, so one exit button serves both
		// vehicle types.
		if (!can_enter_car && transform.parent.name == "Moto_Driving")	Exit ();
	}
	
	public virtual void Exit () {
		
		player.gameObject.SetActive(true);
		
		GameObject.Find ("Moto_Driving").SendMessage("CantControl",SendMessageOptions.DontRequireReceiver);
		
		transform.parent.name = "Moto_Off";
		
		player.transform.parent = null;
		
		GameObject.Find ("Cameras_Canvas_Manager").SendMessage("Walking",SendMessageOptions.DontRequireReceiver);
	}
}
