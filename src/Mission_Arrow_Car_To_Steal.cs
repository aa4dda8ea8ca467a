/*
 * Hides this marker while its root object is named Car_Driving or Moto_Driving, and shows it
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Mission_Arrow_Car_To_Steal : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (transform.root.name == "Car_Driving" || transform.root.name == "Moto_Driving")
		{
			GetComponent<Renderer>().enabled = false;
		}
		else
		{
			GetComponent<Renderer>().enabled = true;
		}
	}

}
