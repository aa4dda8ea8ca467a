/*
 * Each frame, enables exactly one of the running and aiming cameras, chosen by Weapon.aim.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Human_Manager : MonoBehaviour
{

	public GameObject camera_run;
	public GameObject camera_aim;

	public virtual void Update()
	{
		if (Weapon.aim)
		{
			camera_run.SetActive(false);
			camera_aim.SetActive(true);
		}
		else
		{
			camera_run.SetActive(true);
			camera_aim.SetActive(false);
		}
	}

}
