/*
 * Shows this renderer only while its root object is named Moto_Driving, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class Moto_Rider : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (transform.root.name == "Moto_Driving")
		{
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
		}
	}

}
