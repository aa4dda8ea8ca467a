/*
 * Score-table buttons, each playing a click through the object named Audio_Controller. MainMenu
 * also asks for a banner, spawns the loading_mainmenu prefab and destroys this canvas. Next and
 * Restart both spawn the same next prefab and then destroy the canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Canvas_ScoreTable : MonoBehaviour
{
	public GameObject loading_mainmenu;
	public GameObject next;
	

	
	
	
	public void Start() 
	{
	}




	
	public void MainMenu()
	{
	GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	Instantiate(loading_mainmenu);
	Destroy(gameObject);
	}
	
	
	
	
	
	public void Share()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	// Share only logs to the console.
	print("share");
	}
	
	
	public void Ranking()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	
	public void Leaderboard()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	
	
	public void Next()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	Instantiate(next);
	Destroy(gameObject);
	
	}
	
	
	
	public void Restart()
	{
	GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	Instantiate(next);
	Destroy(gameObject);
	}
}
