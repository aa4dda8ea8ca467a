/*
 * End screen. On appearing, it resets progress to level 1, adds a 10000 money bonus and saves both
 * to PlayerPrefs. MainMenu unpauses, loads the scene for the current level and destroys this
 * canvas; Ranking only plays the click sound.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Ending : MonoBehaviour
{

	public virtual void Start()
	{
		Controller.level = 1;
		Money_Controller.money += 10000;
		PlayerPrefs.SetInt("money", Money_Controller.money);
		PlayerPrefs.SetInt("level", Controller.level);
	}

	public virtual void MainMenu()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Controller.paused = false;
		// Levels 1 to 10 map to scenes Level_01 to Level_10, and any other value loads nothing
		// while the canvas is still destroyed. Since Start set level to 1, this loads Level_01
		// unless something changes the level first.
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

	public virtual void Ranking()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

}
