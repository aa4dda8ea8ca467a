/*
 * Waits briefly, then loads the scene for the current Controller.level, following whichever
 * inspector flags are set. Restart and main menu first ask an object named Ads to show, then wait
 * two more seconds before loading.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public bool start;
	public bool restart;
	public bool mainmenu;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so each yield delays the load without
	/// blocking frames.
	/// </summary>
	public IEnumerator Start () {	

		 yield return new WaitForSeconds (0.2f);
		if (start) {
		// Levels 1 to 10 map to Level_01 through Level_10; any other value loads nothing and
		// control falls through to the later flags.
		if (Controller.level==1) {Application.LoadLevel("Level_01");}
		if (Controller.level==2) {Application.LoadLevel("Level_02");}
		if (Controller.level==3) {Application.LoadLevel("Level_03");}
		if (Controller.level==4) {Application.LoadLevel("Level_04");}
		if (Controller.level==5) {Application.LoadLevel("Level_05");}
		if (Controller.level==6) {Application.LoadLevel("Level_06");}
		if (Controller.level==7) {Application.LoadLevel("Level_07");}
		if (Controller.level==8) {Application.LoadLevel("Level_08");}
		if (Controller.level==9) {Application.LoadLevel("Level_09");}
		if (Controller.level==10) {Application.LoadLevel("Level_10");}
		}

		if (restart) {
		 yield return new WaitForSeconds (0.2f);
		 // An object named Ads must exist in the scene, since Find returns null otherwise;
		 // DontRequireReceiver lets the call pass if it has no Show method.
		 GameObject.Find ("Ads").SendMessage ("Show",SendMessageOptions.DontRequireReceiver);
		 // This path waits 2.4 seconds in all: 0.2, then 0.2, then 2.0.
		 yield return new WaitForSeconds (2.0f);
		if (Controller.level==1) {Application.LoadLevel("Level_01");}
		if (Controller.level==2) {Application.LoadLevel("Level_02");}
		if (Controller.level==3) {Application.LoadLevel("Level_03");}
		if (Controller.level==4) {Application.LoadLevel("Level_04");}
		if (Controller.level==5) {Application.LoadLevel("Level_05");}
		if (Controller.level==6) {Application.LoadLevel("Level_06");}
		if (Controller.level==7) {Application.LoadLevel("Level_07");}
		if (Controller.level==8) {Application.LoadLevel("Level_08");}
		if (Controller.level==9) {Application.LoadLevel("Level_09");}
		if (Controller.level==10) {Application.LoadLevel("Level_10");}

		}

		// Loads the same level scene as restart, with the same ad and timing.
		if (mainmenu) {
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("Ads").SendMessage ("Show",SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds (2.0f);
		if (Controller.level==1) {Application.LoadLevel("Level_01");}
		if (Controller.level==2) {Application.LoadLevel("Level_02");}
		if (Controller.level==3) {Application.LoadLevel("Level_03");}
		if (Controller.level==4) {Application.LoadLevel("Level_04");}
		if (Controller.level==5) {Application.LoadLevel("Level_05");}
		if (Controller.level==6) {Application.LoadLevel("Level_06");}
		if (Controller.level==7) {Application.LoadLevel("Level_07");}
		if (Controller.level==8) {Application.LoadLevel("Level_08");}
		if (Controller.level==9) {Application.LoadLevel("Level_09");}
		if (Controller.level==10) {Application.LoadLevel("Level_10");}

		}
	}
}
