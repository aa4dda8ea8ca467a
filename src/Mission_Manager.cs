/*
 * Ends the level once both static counts reach zero during play, spawning the scoreboard after one
 * second, or the ending at level 10 and above.
 */
using UnityEngine;
using System.Collections;

public class Mission_Manager : MonoBehaviour {
	public static int enemies;
	public static int car_to_steal;
	public GameObject scoretable;
	public GameObject ending;
	public static bool mission_complete;
	
	/// <summary>
	/// Awake resets the counts before any Start runs, so objectives that count themselves in Start,
	/// as Car_To_Steal does, begin from zero.
	/// </summary>
	public virtual void Awake () {
		enemies = 0;
		car_to_steal = 0;
		mission_complete = false;
	}
	
	public virtual void Update () {
		if (enemies <= 0 && car_to_steal <= 0 && !mission_complete && Controller.can_play)
		{
			Controller.can_play = false;
			mission_complete = true;
			
			StartCoroutine(Mission_Complete());
		}
	}
	
	public virtual IEnumerator Mission_Complete () {
		yield return new WaitForSeconds(1);
		
		if(Controller.level < 10)	Instantiate (scoretable);
		if(Controller.level >= 10)	Instantiate (ending);
	}
}
