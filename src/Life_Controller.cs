/*
 * Sets this object's horizontal scale from the shared life value: life 10 gives an x scale of 1,
 * and life 5 gives 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Life_Controller : MonoBehaviour
{
	[NonSerialized]
	public static float life = 100;

	public virtual void Start()
	{
		// Start overrides the field's initial 100, so each scene begins with life 10 and full
		// scale.
		life = 10;
	}

	public virtual void Update()
	{
		Vector3 vector = transform.localScale;
		vector.x = life / 10;
		transform.localScale = vector;
	}
}
