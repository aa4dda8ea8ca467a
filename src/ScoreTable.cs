/*
 * Win or loss screen. On a win, the delayed Start advances Controller.level, adds
 * Level_Bonus.level_bonus to Money_Controller.money and saves both to PlayerPrefs. The buttons
 * play a click and then load the level scene chosen from Controller.level, open the shop scene or
 * a store page, and destroy this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScoreTable : MonoBehaviour
{
	public GameObject mainmenu;
	public GameObject next;
	
	/// <summary>
	/// The default is true, so only screens set to false skip the reward.
	/// </summary>
	public bool win = true;
	

	
	
	
	
	public IEnumerator Start() 
	{
	 // Waiting 0.1 seconds lets the Start methods of other components run first, such as
	 // Level_Bonus choosing level_bonus before it is added here.
	 yield return new WaitForSeconds(0.1f);
	 if (win == true) 
	 { 
	 // Example: a win on level 3 with a 5000 bonus and 2000 money saves level 4 and money 7000.
	 Controller.level++; 
	 Money_Controller.money += Level_Bonus.level_bonus;
     PlayerPrefs.SetInt("money", Money_Controller.money);
	 PlayerPrefs.SetInt("level", Controller.level); 
	 }
	 
	 else { Controller.level+=0;}
	}  
	
	
	
	public void MainMenu()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	// The pause flag is static and keeps its value across scene loads, so it is cleared before
	// leaving.
	Controller.paused = false;
	
	// Loads the level scene for Controller.level, which after a win already holds the next level.
	// Values outside 1 to 10 load nothing.
	if (Controller.level == 1)  { SceneManager.LoadScene("Level_01"); }
	if (Controller.level == 2)  { SceneManager.LoadScene("Level_02"); }
	if (Controller.level == 3)  { SceneManager.LoadScene("Level_03"); }
	if (Controller.level == 4)  { SceneManager.LoadScene("Level_04"); }
	if (Controller.level == 5)  { SceneManager.LoadScene("Level_05"); }
	if (Controller.level == 6)  { SceneManager.LoadScene("Level_06"); }
	if (Controller.level == 7)  { SceneManager.LoadScene("Level_07"); }
	if (Controller.level == 8)  { SceneManager.LoadScene("Level_08"); }
	if (Controller.level == 9)  { SceneManager.LoadScene("Level_09"); }
	if (Controller.level == 10) { SceneManager.LoadScene("Level_10"); }
	
	// LoadScene is applied later in the frame, so this Destroy still runs.
	Destroy(gameObject);
	}
	
	
	
	public void Next()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	// Saves the level again, although Start already saved it on a win.
	PlayerPrefs.SetInt("level", Controller.level);
	GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	
	if (Controller.level == 1)  { SceneManager.LoadScene("Level_01"); }
	if (Controller.level == 2)  { SceneManager.LoadScene("Level_02"); }
	if (Controller.level == 3)  { SceneManager.LoadScene("Level_03"); }
	if (Controller.level == 4)  { SceneManager.LoadScene("Level_04"); }
	if (Controller.level == 5)  { SceneManager.LoadScene("Level_05"); }
	if (Controller.level == 6)  { SceneManager.LoadScene("Level_06"); }
	if (Controller.level == 7)  { SceneManager.LoadScene("Level_07"); }
	if (Controller.level == 8)  { SceneManager.LoadScene("Level_08"); }
	if (Controller.level == 9)  { SceneManager.LoadScene("Level_09"); }
	if (Controller.level == 10) { SceneManager.LoadScene("Level_10"); }
	
	
	
	Destroy(gameObject);
	}
	
	
	public void Restart()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	// Restart saves nothing and loads whatever Controller.level holds, so after a win it opens the
	// next level.
	GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	
	if (Controller.level == 1)  { SceneManager.LoadScene("Level_01"); }
	if (Controller.level == 2)  { SceneManager.LoadScene("Level_02"); }
	if (Controller.level == 3)  { SceneManager.LoadScene("Level_03"); }
	if (Controller.level == 4)  { SceneManager.LoadScene("Level_04"); }
	if (Controller.level == 5)  { SceneManager.LoadScene("Level_05"); }
	if (Controller.level == 6)  { SceneManager.LoadScene("Level_06"); }
	if (Controller.level == 7)  { SceneManager.LoadScene("Level_07"); }
	if (Controller.level == 8)  { SceneManager.LoadScene("Level_08"); }
	if (Controller.level == 9)  { SceneManager.LoadScene("Level_09"); }
	if (Controller.level == 10) { SceneManager.LoadScene("Level_10"); }

	Destroy(gameObject);
	}
	
	
	public void Shop()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	SceneManager.LoadScene("Shop");
	}
	
	
	
	public void MoreGames()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	Application.OpenURL("market://search?q=Example Studio");
	}
	
	
	public void Ranking()
	{
	// Ranking only plays the click.
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	
	}
}
