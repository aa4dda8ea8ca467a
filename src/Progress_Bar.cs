/*
 * While play is allowed, slides this UI element down at 300 units per second and stops it at local
 * y 348.
 */
using System;
using UnityEngine;

[Serializable]
public class Progress_Bar : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Controller.can_play)
		{
			if (!(transform.localPosition.y <= 348))
			{
				Vector3 vector = transform.localPosition;
				vector.y = transform.localPosition.y - 300 * Time.deltaTime;
				transform.localPosition = vector;
			}
			// Clamps an overshoot: from y 350 a 10-unit step lands on 340, which is reset to 348.
			if (!(transform.localPosition.y >= 348))
			{
				Vector3 vector2 = transform.localPosition;
				vector2.y = 348;
				transform.localPosition = vector2;
			}
		}
	}
}
