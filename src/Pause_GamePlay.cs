/*
 * Pauses the game when Escape is pressed or when Pause is called. Pausing freezes time, blocks
 * play and spawns the pause menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Pause_GamePlay : MonoBehaviour
{
	public GameObject pause;

	public virtual void Pause()
	{
		// Ignored while already paused or while play is not allowed, so repeated presses spawn
		// only one menu.
		if (!Controller.paused && Controller.can_play)
		{
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate(pause);
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Pause();
		}
	}
}
