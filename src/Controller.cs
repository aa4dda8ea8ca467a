/*
 * Boot script that persists across scenes, fixes the resolution, keeps the screen awake and
 * restores saved progress, then after two seconds loads the scene for the saved level.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {
	
	public static int level = 1;
	public static bool can_play;
	public static bool paused;
	
	public virtual IEnumerator Start() {
		
		Screen.SetResolution(854,480,true);
		DontDestroyOnLoad (transform.gameObject);
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		GetInt();
		
		yield return new WaitForSeconds(2);
		
		// A level outside 1 to 10 matches no branch, and no scene loads.
		if (level == 1)     Application.LoadLevel("Level_01");
		if (level == 2)     Application.LoadLevel("Level_02");
		if (level == 3)     Application.LoadLevel("Level_03");
		if (level == 4)     Application.LoadLevel("Level_04");
		if (level == 5)     Application.LoadLevel("Level_05");
		if (level == 6)     Application.LoadLevel("Level_06");
		if (level == 7)     Application.LoadLevel("Level_07");
		if (level == 8)     Application.LoadLevel("Level_08");
		if (level == 9)     Application.LoadLevel("Level_09");
		if (level == 10)     Application.LoadLevel("Level_10");
		
	}
	
	public virtual void GetInt() {
		
		level = PlayerPrefs.GetInt("level");
		
		// GetInt returns 0 when the key is missing, so a first run starts at level 1.
		if (level == 0)	level = 1;
		
		// Nothing saved keeps the starting 300000.
		Money_Controller.money = PlayerPrefs.GetInt("money", Money_Controller.money);
	}
}
