/*
 * Once play is allowed, shows the mission panel for 3 s. It then swaps the panel for a spawned
 * mission_go object, sets can_play again about a second later, and removes that object. The
 * component's own object is destroyed 4 s after that.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Mission : MonoBehaviour
{
	public GameObject mission_info;

	public GameObject mission_go;

	/// <summary>
	/// Set on the first frame that play is allowed, so the coroutine is started only once.
	/// </summary>
	public bool showed_mission;

	public virtual void Start()
	{
		mission_info.SetActive(false);
	}

	public virtual void Update()
	{
		if (Controller.can_play && !showed_mission)
		{
			showed_mission = true;
			StartCoroutine(Show_Mission());
		}
	}

	public virtual IEnumerator Show_Mission()
	{
		mission_info.SetActive(true);
		yield return new WaitForSeconds(3f);
		Destroy(mission_info.gameObject);
		GameObject mission_go_clone = Instantiate(mission_go);
		yield return new WaitForSeconds(0.6f);
		yield return new WaitForSeconds(0.4f);
		Controller.can_play = true;
		Destroy(mission_go_clone.gameObject);
		yield return new WaitForSeconds(4f);
		Destroy(gameObject);
	}
}
