/*
 * Every frame, sets the x scale of the speed and power bars to fixed widths for
 * Shop.player_object, keeping y and z.
 */
using UnityEngine;

public class Statistic : MonoBehaviour
{
	public GameObject speed;
	public GameObject power;
	
	
	
	public void Update()
	{
	
	// Example: character 3 gives speed 0.56 and power 0.55. Selections other than 1 to 4 leave the
	// bars at their last widths.
	if (Shop.player_object == 1)  { speed.transform.localScale = new Vector3(0.50f, speed.transform.localScale.y, speed.transform.localScale.z); }
	if (Shop.player_object == 1)  { power.transform.localScale = new Vector3(0.30f, power.transform.localScale.y, power.transform.localScale.z); }
	
	if (Shop.player_object == 2)  { speed.transform.localScale = new Vector3(0.52f, speed.transform.localScale.y, speed.transform.localScale.z); }
	if (Shop.player_object == 2)  { power.transform.localScale = new Vector3(0.34f, power.transform.localScale.y, power.transform.localScale.z); }
	
	if (Shop.player_object == 3)  { speed.transform.localScale = new Vector3(0.56f, speed.transform.localScale.y, speed.transform.localScale.z); }
	if (Shop.player_object == 3)  { power.transform.localScale = new Vector3(0.55f, power.transform.localScale.y, power.transform.localScale.z); }
	
	if (Shop.player_object == 4)  { speed.transform.localScale = new Vector3(0.64f, speed.transform.localScale.y, speed.transform.localScale.z); }
	if (Shop.player_object == 4)  { power.transform.localScale = new Vector3(0.70f, power.transform.localScale.y, power.transform.localScale.z); }
	
	
	}
}
