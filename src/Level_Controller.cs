/*
 * Shows the current level number and removes its whole UI root as soon as play is allowed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Level_Controller : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Formatting the int with "f0" gives a plain number with no decimals.
		GetComponent<Text>().text = Controller.level.ToString("f0");
		if (Controller.can_play)
		{
			Destroy(transform.root.gameObject);
		}
	}
}
