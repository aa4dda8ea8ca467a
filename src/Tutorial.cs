/*
 * Removes the tutorial while the left mouse button is held above y 200 in screen pixels.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			if (!(Input.mousePosition.y <= 200))
			{
				Destroy(gameObject);
			}
		}
	}
}
