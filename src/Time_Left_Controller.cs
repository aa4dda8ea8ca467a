/*
 * Shows the remaining countdown as a score. It is taken once at Start as seconds times 100, so
 * 12.5 s gives 1250.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Time_Left_Controller : MonoBehaviour
{
	[NonSerialized]
	public static float time_left;

	public virtual void Start()
	{
		time_left = Timer_Controller.time * 100;
	}

	public virtual void Update()
	{
		GetComponent<Text>().text = time_left.ToString("f0");
	}
}
