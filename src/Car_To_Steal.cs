/*
 * Marks a car as a mission objective, counts it in Mission_Manager and adds 60 seconds to the
 * timer.
 */
using UnityEngine;

public class Car_To_Steal : MonoBehaviour {
	
	public virtual void Start () {
		transform.name = "Car_To_Steal";
		Mission_Manager.car_to_steal = Mission_Manager.car_to_steal + 1;
		
		Timer_Controller.time = Timer_Controller.time + 60;

	}
	
	public virtual void OnTriggerEnter (Collider other) {
		
		if (other.transform.tag == "Player" && Mission_Manager.enemies <= 0)	{
			Arrow.car_stolen = true;
			Arrow.target = GameObject.Find ("Garage");
		}

	}
	
	/// <summary>
	/// Leaving the trigger points the arrow back at this car's parent and undoes the stolen state.
	/// </summary>
	public virtual void OnTriggerExit (Collider other) {
		
		if (other.transform.tag == "Player")	{
			Arrow.car_stolen = false;
			Arrow.target = transform.parent.gameObject;
		}

	}
}
