/*
 * Shows the distance in whole metres from the Player object to the CheckPoint object, refreshed
 * every 0.2 seconds, and keeps the latest value in a static field.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Distance_To_CheckPoint : MonoBehaviour
{
	[NonSerialized]
	public static float distance;

	public GameObject player;

	[NonSerialized]
	public static Transform checkpoint;

	public virtual IEnumerator Start()
	{
		// Player and CheckPoint are looked up by name after this 0.1 s wait, so both must exist in
		// the scene by then.
		yield return new WaitForSeconds(0.1f);
		player = GameObject.Find("Player");
		checkpoint = GameObject.Find("CheckPoint").transform;
		distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);
		StartCoroutine(Check_Distance());
	}

	public virtual IEnumerator Check_Distance()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(0.2f);
			distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);
			// The format "f0" rounds to whole numbers, so 12.6 is shown as "13m".
			GetComponent<Text>().text = distance.ToString("f0") + "m";
		}
	}
}
