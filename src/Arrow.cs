/*
 * Turns this object each frame toward the current mission goal, which a loop re-picks every 0.2
 * seconds from shared enemy and steal state.
 */
using UnityEngine;
using System.Collections;

public class Arrow : MonoBehaviour {
	public static GameObject target;
	public static bool car_stolen;
	
	public virtual void Start()
	{
		car_stolen = false;
	}

	public virtual void OnEnable () {
	
		StartCoroutine (Find_New_Target());

	}
	
	public virtual void Update () {
	
		if (target != null)	transform.LookAt(target.transform);

	}
	
	public virtual IEnumerator Find_New_Target () {
		
		for (; ; )
		{
			// Enemies come first; with none left the goal is the car to steal, then the garage
			// once it is stolen.
			if (Mission_Manager.enemies > 0)	target = GameObject.Find ("Enemy");
			
			if (Mission_Manager.enemies <= 0 ) {
				
				if (!car_stolen)	target = GameObject.Find ("Car_To_Steal");
				
				if (car_stolen)	target = GameObject.Find ("Garage");
				
			}
	
			yield return new WaitForSeconds(0.2f);
		}
		
	}
}
