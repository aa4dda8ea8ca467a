/*
 * Runs the shared level countdown. It starts at 30 s and drops 0.1 every 0.1 s while play is
 * allowed. When it reaches 0 it blocks play and spawns the score table once. Every instance also
 * clamps and displays the value each frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Timer_Controller : MonoBehaviour
{
	[NonSerialized]
	public static float time = 30f;

	[NonSerialized]
	public static bool timesup;

	public GameObject player;

	public GameObject scoretable;

	/// <summary>
	/// When shade is set, this instance only resets and displays the time; it runs no countdown.
	/// </summary>
	public bool shade;

	public virtual void Start()
	{
		time = 30;
		if (!shade)
		{
			timesup = false;
			player = GameObject.Find("Player");
			StartCoroutine(Time_Start());
		}
	}

	public virtual IEnumerator Time_Start()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(0.1f);
			if (Controller.can_play)
			{
				if (!(time <= 0))
				{
					time -= 0.1f;
				}
				else if (!timesup)
				{
					// The timesup flag makes TimesUp run only once per scene, even though time
					// stays at 0.
					timesup = true;
					TimesUp();
				}
			}
		}
	}

	public virtual void TimesUp()
	{
		if (Controller.can_play)
		{
			Controller.can_play = false;
			Instantiate(scoretable);
		}
	}

	public virtual void Update()
	{
		// Clamps negative values so the display never shows less than 0.
		if (!(time >= 0))
		{
			time = 0;
		}
		GetComponent<Text>().text = time.ToString("f0");
	}
}
