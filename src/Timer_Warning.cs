/*
 * Blinks a warning image on and off every 0.3 s while the countdown is under 10 s, and keeps it
 * hidden otherwise.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Timer_Warning : MonoBehaviour
{
	public virtual void Start()
	{
		// Hidden at start, so the image shows only after the first tick with less than 10 s left.
		GetComponent<RawImage>().enabled = false;
		StartCoroutine(Start_Blink());
	}

	public virtual IEnumerator Start_Blink()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(0.3f);
			if (!(Timer_Controller.time >= 10))
			{
				if (GetComponent<RawImage>().enabled)
				{
					GetComponent<RawImage>().enabled = false;
				}
				else
				{
					GetComponent<RawImage>().enabled = true;
				}
			}
			else
			{
				GetComponent<RawImage>().enabled = false;
			}
		}
	}
}
