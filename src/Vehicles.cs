/*
 * Spawns one prefab, picked at random from indices 0 to object_qty-1, at this spawner's pose and
 * parents it here; the default of 1 always picks index 0.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles : MonoBehaviour
{

	public GameObject[] @object;
	public int object_qty;

	public Vehicles()
	{
		object_qty = 1;
	}

	public virtual void Start()
	{
		var vehicle = Instantiate(@object[Random.Range(0, object_qty)]);
		vehicle.transform.position = transform.position;
		vehicle.transform.rotation = transform.rotation;
		vehicle.transform.parent = transform;
	}

}
