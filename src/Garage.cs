using UnityEngine;

[System.Serializable]
public class Garage : MonoBehaviour
{

	public GameObject garage_circle;

	public virtual void OnTriggerEnter(Collider other)
	{
		// The remaining count drops only while the mission is still open, and once a car: the car is
		// untagged as it is counted.
		if (other.transform.tag == "car_to_steal" && !Mission_Manager.mission_complete)
		{
			Mission_Manager.car_to_steal--;
			other.transform.tag = "Untagged";
		}
	}

	public virtual void Update()
	{
		// The garage circle is shown only while Arrow.car_stolen is true.
		if (Arrow.car_stolen)
		{
			garage_circle.SetActive(true);
		}
		else
		{
			garage_circle.SetActive(false);
		}
	}

}
