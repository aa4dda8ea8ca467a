/*
 * Handles the pause menu buttons. Play resumes the game and closes the menu, and MainMenu reloads
 * the scene of the current level.
 */
using System;
using UnityEngine;

[Serializable]
public class Canvas_Pause : MonoBehaviour
{
	public virtual void Play()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Time.timeScale is reset to 1 in both paths because Pause_GamePlay sets it to 0, and the
		// value carries over into a newly loaded scene.
		Time.timeScale = 1f;
		// Restoring can_play lets the countdown and the other checks gated on it run again.
		Controller.can_play = true;
		Controller.paused = false;
		Destroy(gameObject);
	}

	public virtual void MainMenu()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1f;
		Controller.paused = false;
		// Levels 1 to 10 map to the scenes Level_01 to Level_10; any other level loads nothing and
		// only the menu is removed.
		if (Controller.level == 1)
		{
			Application.LoadLevel("Level_01");
		}
		if (Controller.level == 2)
		{
			Application.LoadLevel("Level_02");
		}
		if (Controller.level == 3)
		{
			Application.LoadLevel("Level_03");
		}
		if (Controller.level == 4)
		{
			Application.LoadLevel("Level_04");
		}
		if (Controller.level == 5)
		{
			Application.LoadLevel("Level_05");
		}
		if (Controller.level == 6)
		{
			Application.LoadLevel("Level_06");
		}
		if (Controller.level == 7)
		{
			Application.LoadLevel("Level_07");
		}
		if (Controller.level == 8)
		{
			Application.LoadLevel("Level_08");
		}
		if (Controller.level == 9)
		{
			Application.LoadLevel("Level_09");
		}
		if (Controller.level == 10)
		{
			Application.LoadLevel("Level_10");
		}
		Destroy(gameObject);
	}
}
