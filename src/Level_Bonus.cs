/*
 * Picks the bonus that ScoreTable reads (5000 on a win, otherwise 1000) and redraws it every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Bonus : MonoBehaviour
{
	public static int level_bonus;
	public bool win;


	public void Start() 
	{
	if (win == true) { level_bonus = 5000; }
	if (win == false) { level_bonus = 1000; }
	}
	
	
	
	public void Update()
	{
	GetComponent<Text>().text = "Level Bonus: $" + level_bonus;
	}
}
