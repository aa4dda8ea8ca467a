/*
 * Start awards 5000 and advances and saves the level on a win, or awards 400 on a loss. It then
 * adds the award to money and saves the new balance under both "money" and "score".
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreTable_Total : MonoBehaviour
{
	public static int total;
	public bool win;
	
	
	
	
	
	public void Start() 
	{
	total = 0;
	if (win == true) { total = 5000; Controller.level++; PlayerPrefs.SetInt("level", Controller.level); }
	if (win == false) { total = 400; }
	Money_Controller.money += total;
    PlayerPrefs.SetInt("money", Money_Controller.money);
    PlayerPrefs.SetInt("score", Money_Controller.money);
	}
	
	
	
	public void Update()
	{
	}
}
